/*
 * Translates between several of the editor's identifiers. It maps instruction or coil types to
 * cursor IDs, operand types to short prefixes and to localized names and back, and allocation
 * strings to timer and counter subtypes. It also maps an operand's position within an instruction
 * to a tag index, and monitor display types to data types. Most mappings are many-to-one switches
 * that fall back to a neutral value (EmptyRow, an empty string, Unused, Invalid, -1 or NoDataType)
 * instead of throwing. GetCursorIDFromCoilType returns the kind of value
 * GetTagIndexFromOperandIndex switches on. The private configuration method writes shared static
 * fields, so FBDPLCTagRangeFileName depends on the model configured last.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;

#endregion

namespace WindLDR.Globals.Functions
{
    /// <summary>
    /// This class contains global static functions which are used across the project
    /// </summary>
    public partial class GlobalFunctions
    {
        #region Public Functions

        /// <summary>
        ///This function is used to get cursor ID which will be derived from coil type used on the rung
        /// </summary>
        /// <param name="coilType"></param>
        /// <returns></returns>
        public static int GetCursorIDFromCoilType(int coilType)
        {
            // Several instructions map to the same cursor, for example the paired cases that fall
            // through and Instruction1106 and Instruction1348. Because of this, the mapping cannot
            // be reversed to recover the instruction.
            switch (coilType)
            {
                // coilType is compared against InstructionDesc values cast to int, and the result
                // is an EnumCursorTypes value cast to int. The normal, not, latch and unlatch
                // coils and the JMP coil all map to cursors that GetTagIndexFromOperandIndex gives
                // index 1 for every operand.
                case (int)InstructionDesc.CoilNormal: return (int)EnumCursorTypes.NormalCoil;
                case (int)InstructionDesc.CoilNot: return (int)EnumCursorTypes.NormalCoilNot;
                case (int)InstructionDesc.CoilLatch: return (int)EnumCursorTypes.NormalCoilLatch;
                case (int)InstructionDesc.CoilUnlatch: return (int)EnumCursorTypes.CoilUnlatch;
                case (int)InstructionDesc.CoilJMP: return (int)EnumCursorTypes.CoilJMPLabel;
                case (int)InstructionDesc.CoilJMPEND: return (int)EnumCursorTypes.CoilJMPEndLabel;
                case (int)InstructionDesc.CoilFlagSF: return (int)EnumCursorTypes.CoilFlagSF;
                case (int)InstructionDesc.CoilTimerReset: return (int)EnumCursorTypes.CoilTimerReset;

                // The timer and counter reset and set coils each get a cursor of their own name,
                // so none of them share a cursor.
                case (int)InstructionDesc.CoilCounterReset: return (int)EnumCursorTypes.CoilCounterReset;
                case (int)InstructionDesc.CoilSetOnDelayTimer: return (int)EnumCursorTypes.CoilSetOnDelayTimer;
                case (int)InstructionDesc.CoilSetAccumTimer: return (int)EnumCursorTypes.CoilSetAccumTimer;
                case (int)InstructionDesc.CoilTimeUpCondition: return (int)EnumCursorTypes.CoilTimeUpCondition;

                // The decimal and hexadecimal up and down counter coils get four separate cursors.
                // No two of them collapse together.
                case (int)InstructionDesc.CoilDecimalCounterUpCdnz: return (int)EnumCursorTypes.CoilDecimalCounterUpCdnz;
                case (int)InstructionDesc.CoilDecimalCounterDownCdnz: return (int)EnumCursorTypes.CoilDecimalCounterDownCdnz;
                case (int)InstructionDesc.CoilHexadecimalCounterUpCdnz: return (int)EnumCursorTypes.CoilHexadecimalCounterUpCdnz;
                case (int)InstructionDesc.CoilHexadecimalCounterDownCdnz: return (int)EnumCursorTypes.CoilHexadecimalCounterDownCdnz;
                // GetTagIndexFromOperandIndex handles these two reconfiguration cursors together.
                // There, operand 0 gives -1 and every later position keeps its own number.
                case (int)InstructionDesc.CoilKeepOldDataWhenReconfigure: return (int)EnumCursorTypes.CoilKeepOldDataWhenReconfigure;
                case (int)InstructionDesc.CoilInitializeWhenReconfigure: return (int)EnumCursorTypes.CoilInitializeWhenReconfigure;

                    //To distinguish the Set On-Delay Timer coil and Time-Up Condition coil
                case (int)InstructionDesc.CoilSOTReset: return (int)EnumCursorTypes.CoilSOTReset;
                case (int)InstructionDesc.CoilTUTReset: return (int)EnumCursorTypes.CoilTUTReset;

                #region Simple FB coil management v9.4
                // Each function block coil maps one to one, to a cursor of the same name.
                case (int)InstructionDesc.CoilLabel: return (int)EnumCursorTypes.CoilLabel;
                case (int)InstructionDesc.CoilInput: return (int)EnumCursorTypes.CoilInput;
                case (int)InstructionDesc.CoilOutput: return (int)EnumCursorTypes.CoilOutput;
                case (int)InstructionDesc.CoilInOut: return (int)EnumCursorTypes.CoilInOut;
                case (int)InstructionDesc.CoilReturn: return (int)EnumCursorTypes.CoilReturn;
                case (int)InstructionDesc.CoilEnd: return (int)EnumCursorTypes.CoilEnd;
                #endregion Simple FB coil management v9.4

                // The numbered instructions map to numbered cursors whose numbers differ, for
                // example Instruction1001 to Cursor1005. A cursor therefore cannot be computed
                // from an instruction's number, and each pair has to be listed.
                case (int)InstructionDesc.Instruction1001: return (int)EnumCursorTypes.Cursor1005;
                case (int)InstructionDesc.Instruction1002: return (int)EnumCursorTypes.Cursor1006;
                case (int)InstructionDesc.Instruction1005: return (int)EnumCursorTypes.Cursor1029;
                case (int)InstructionDesc.Instruction1006: return (int)EnumCursorTypes.Cursor1030;
                case (int)InstructionDesc.Instruction1012: return (int)EnumCursorTypes.Cursor1027;
                case (int)InstructionDesc.Instruction1013: return (int)EnumCursorTypes.Cursor1028;
                case (int)InstructionDesc.Instruction1014: return (int)EnumCursorTypes.Cursor1033;
                case (int)InstructionDesc.Instruction1016: return (int)EnumCursorTypes.Cursor1001;
                case (int)InstructionDesc.Instruction1050: return (int)EnumCursorTypes.Cursor1267;
                case (int)InstructionDesc.Instruction1052: return (int)EnumCursorTypes.Cursor1169;
                case (int)InstructionDesc.Instruction1053: return (int)EnumCursorTypes.Cursor1170;
                case (int)InstructionDesc.Instruction1062: return (int)EnumCursorTypes.Cursor1186;
                case (int)InstructionDesc.Instruction1063: return (int)EnumCursorTypes.Cursor1187;
                case (int)InstructionDesc.Instruction1064: return (int)EnumCursorTypes.Cursor1188;
                case (int)InstructionDesc.Instruction1065: return (int)EnumCursorTypes.Cursor1189;
                case (int)InstructionDesc.Instruction1078: return (int)EnumCursorTypes.Cursor1226;
                case (int)InstructionDesc.Instruction1090: return (int)EnumCursorTypes.Cursor1224;
                case (int)InstructionDesc.Instruction1091: return (int)EnumCursorTypes.Cursor1225;
                case (int)InstructionDesc.Instruction1097: return (int)EnumCursorTypes.Cursor1174;
                case (int)InstructionDesc.Instruction1120: return (int)EnumCursorTypes.Cursor1221;
                case (int)InstructionDesc.Instruction1121: return (int)EnumCursorTypes.Cursor1194;
                case (int)InstructionDesc.Instruction1134: return (int)EnumCursorTypes.Cursor1236;
                case (int)InstructionDesc.Instruction1261: return (int)EnumCursorTypes.Cursor1268;
                case (int)InstructionDesc.Instruction1268: return (int)EnumCursorTypes.Cursor1241;
                case (int)InstructionDesc.Instruction1270: return (int)EnumCursorTypes.Cursor1243;
                case (int)InstructionDesc.Instruction1288: return (int)EnumCursorTypes.Cursor1251;
                case (int)InstructionDesc.Instruction1289: return (int)EnumCursorTypes.Cursor1252;
                case (int)InstructionDesc.Instruction1355: return (int)EnumCursorTypes.Cursor1299;
                case (int)InstructionDesc.Instruction1356: return (int)EnumCursorTypes.Cursor1300;
                case (int)InstructionDesc.Instruction1359: return (int)EnumCursorTypes.Cursor1302;
                case (int)InstructionDesc.Instruction1360: return (int)EnumCursorTypes.Cursor1303;
                case (int)InstructionDesc.Instruction1368: return (int)EnumCursorTypes.Cursor1404;
                case (int)InstructionDesc.Instruction1369: return (int)EnumCursorTypes.Cursor1405;
                case (int)InstructionDesc.Instruction1370: return (int)EnumCursorTypes.Cursor1406;
                case (int)InstructionDesc.Instruction1371: return (int)EnumCursorTypes.Cursor1407;
                case (int)InstructionDesc.Instruction1372: return (int)EnumCursorTypes.Cursor1408;
                case (int)InstructionDesc.Instruction1459: return (int)EnumCursorTypes.Cursor1403;
                // The cases are not sorted by number. A C# switch does not depend on case order,
                // but a duplicate case label does not compile, so a new pair has to be checked
                // against the whole list.
                case (int)InstructionDesc.Instruction1382: return (int)EnumCursorTypes.Cursor1411;
                case (int)InstructionDesc.Instruction1019: return (int)EnumCursorTypes.Cursor1014;
                case (int)InstructionDesc.Instruction1320: return (int)EnumCursorTypes.Cursor1278;
                case (int)InstructionDesc.Instruction1321: return (int)EnumCursorTypes.Cursor1279;
                case (int)InstructionDesc.Instruction1322: return (int)EnumCursorTypes.Cursor1280;
                case (int)InstructionDesc.Instruction1323: return (int)EnumCursorTypes.Cursor1281;
                case (int)InstructionDesc.Instruction1022: return (int)EnumCursorTypes.Cursor1013;
                case (int)InstructionDesc.Instruction1023: return (int)EnumCursorTypes.Cursor1017;
                case (int)InstructionDesc.Instruction1324: return (int)EnumCursorTypes.Cursor1282;
                case (int)InstructionDesc.Instruction1325: return (int)EnumCursorTypes.Cursor1283;
                case (int)InstructionDesc.Instruction1326: return (int)EnumCursorTypes.Cursor1284;
                case (int)InstructionDesc.Instruction1026: return (int)EnumCursorTypes.Cursor1020;
                case (int)InstructionDesc.Instruction1027: return (int)EnumCursorTypes.Cursor1021;
                case (int)InstructionDesc.Instruction1094: return (int)EnumCursorTypes.Cursor1024;
                case (int)InstructionDesc.Instruction1095: return (int)EnumCursorTypes.Cursor1025;
                case (int)InstructionDesc.Instruction1092: return (int)EnumCursorTypes.Cursor1022;
                case (int)InstructionDesc.Instruction1093: return (int)EnumCursorTypes.Cursor1023;
                case (int)InstructionDesc.Instruction1024: return (int)EnumCursorTypes.Cursor1011;
                case (int)InstructionDesc.Instruction1025: return (int)EnumCursorTypes.Cursor1012;
                // BasicApplicationFunctionBlock has the same name in both enums. Its cursor
                // selects the first, middle and last operand rule in GetTagIndexFromOperandIndex.
                case (int)InstructionDesc.BasicApplicationFunctionBlock: return (int)EnumCursorTypes.BasicApplicationFunctionBlock;
                case (int)InstructionDesc.Instruction1132: return (int)EnumCursorTypes.Cursor1231;
                case (int)InstructionDesc.Instruction1129: return (int)EnumCursorTypes.Cursor1228;
                case (int)InstructionDesc.Instruction1130: return (int)EnumCursorTypes.Cursor1229;
                case (int)InstructionDesc.Instruction1096: return (int)EnumCursorTypes.Cursor1173;
                case (int)InstructionDesc.Instruction1054: return (int)EnumCursorTypes.Cursor1171;
                case (int)InstructionDesc.Instruction1098: return (int)EnumCursorTypes.Cursor1175;
                case (int)InstructionDesc.Instruction1099:
                case (int)InstructionDesc.Instruction1273: return (int)EnumCursorTypes.Cursor1176;
                case (int)InstructionDesc.Instruction1100:
                case (int)InstructionDesc.Instruction1274: return (int)EnumCursorTypes.Cursor1177;
                case (int)InstructionDesc.Instruction1101: return (int)EnumCursorTypes.Cursor1219;
                case (int)InstructionDesc.Instruction1137: return (int)EnumCursorTypes.Cursor1240;
                case (int)InstructionDesc.Instruction1007: return (int)EnumCursorTypes.Cursor1009;
                case (int)InstructionDesc.Instruction1008: return (int)EnumCursorTypes.Cursor1010;
                case (int)InstructionDesc.Instruction1021: return (int)EnumCursorTypes.Cursor1016;
                case (int)InstructionDesc.Instruction1020: return (int)EnumCursorTypes.Cursor1015;
                case (int)InstructionDesc.Instruction1033: return (int)EnumCursorTypes.Cursor1018;
                case (int)InstructionDesc.Instruction1034: return (int)EnumCursorTypes.Cursor1019;
                case (int)InstructionDesc.Instruction1055: return (int)EnumCursorTypes.Cursor1172;
                // For this cursor, GetTagIndexFromOperandIndex gives a tag index only to position
                // 2.
                case (int)InstructionDesc.DataSearch: return (int)EnumCursorTypes.DataSearch;
                // Instruction1056 to 1061 each share a cursor with Instruction1334 to 1339 in the
                // same order. For example, 1058 and 1336 both give Cursor1180.
                case (int)InstructionDesc.Instruction1056:
                case (int)InstructionDesc.Instruction1334: return (int)EnumCursorTypes.Cursor1178;
                case (int)InstructionDesc.Instruction1057:
                case (int)InstructionDesc.Instruction1335: return (int)EnumCursorTypes.Cursor1179;
                case (int)InstructionDesc.Instruction1058:
                case (int)InstructionDesc.Instruction1336: return (int)EnumCursorTypes.Cursor1180;
                case (int)InstructionDesc.Instruction1059:
                case (int)InstructionDesc.Instruction1337: return (int)EnumCursorTypes.Cursor1181;
                case (int)InstructionDesc.Instruction1060:
                case (int)InstructionDesc.Instruction1338: return (int)EnumCursorTypes.Cursor1182;
                case (int)InstructionDesc.Instruction1061:
                case (int)InstructionDesc.Instruction1339: return (int)EnumCursorTypes.Cursor1183;
                case (int)InstructionDesc.Instruction1102: return (int)EnumCursorTypes.Cursor1185;
                case (int)InstructionDesc.Instruction1111: return (int)EnumCursorTypes.Cursor1209;
                case (int)InstructionDesc.Instruction1112: return (int)EnumCursorTypes.Cursor1210;
                case (int)InstructionDesc.Instruction1118: return (int)EnumCursorTypes.Cursor1216;
                case (int)InstructionDesc.Instruction1117: return (int)EnumCursorTypes.Cursor1215;
                // Instruction1069 and 1312 both give Cursor1201, and 1070 and 1313 both give
                // Cursor1202.
                case (int)InstructionDesc.Instruction1069:
                case (int)InstructionDesc.Instruction1312: return (int)EnumCursorTypes.Cursor1201;
                case (int)InstructionDesc.Instruction1070:
                case (int)InstructionDesc.Instruction1313: return (int)EnumCursorTypes.Cursor1202;
                case (int)InstructionDesc.Instruction1071: return (int)EnumCursorTypes.Cursor1203;
                case (int)InstructionDesc.Instruction1072: return (int)EnumCursorTypes.Cursor1204;
                case (int)InstructionDesc.Instruction1108: return (int)EnumCursorTypes.Cursor1205;
                case (int)InstructionDesc.Instruction1109: return (int)EnumCursorTypes.Cursor1206;
                // Instruction1110 and Instruction1286 both give Cursor1207.
                case (int)InstructionDesc.Instruction1110:
                case (int)InstructionDesc.Instruction1286: return (int)EnumCursorTypes.Cursor1207;
                case (int)InstructionDesc.Instruction1114: return (int)EnumCursorTypes.Cursor1212;
                case (int)InstructionDesc.Instruction1113: return (int)EnumCursorTypes.Cursor1211;
                case (int)InstructionDesc.Instruction1115: return (int)EnumCursorTypes.Cursor1213;
                case (int)InstructionDesc.Instruction1116: return (int)EnumCursorTypes.Cursor1214;
                case (int)InstructionDesc.Instruction1066: return (int)EnumCursorTypes.Cursor1195;
                case (int)InstructionDesc.Instruction1067: return (int)EnumCursorTypes.Cursor1196;
                case (int)InstructionDesc.Instruction1068: return (int)EnumCursorTypes.Cursor1197;
                case (int)InstructionDesc.Instruction1105: return (int)EnumCursorTypes.Cursor1192;
                // FileRead and FileWrite get separate cursors here. GetTagIndexFromOperandIndex
                // treats them like FileRegisterClear and FileRegisterCompare and keeps only
                // positions 2 and 3.
                case (int)InstructionDesc.FileRead: return (int)EnumCursorTypes.FileRead;
                case (int)InstructionDesc.FileWrite: return (int)EnumCursorTypes.FileWrite;
                case (int)InstructionDesc.Instruction1133: return (int)EnumCursorTypes.Cursor1232;
                case (int)InstructionDesc.Instruction1051: return (int)EnumCursorTypes.Cursor1157;
                case (int)InstructionDesc.Instruction1299: return (int)EnumCursorTypes.Cursor1256;
                case (int)InstructionDesc.Instruction1300: return (int)EnumCursorTypes.Cursor1257;
                case (int)InstructionDesc.Instruction1301: return (int)EnumCursorTypes.Cursor1258;
                case (int)InstructionDesc.Instruction1302: return (int)EnumCursorTypes.Cursor1259;
                case (int)InstructionDesc.Instruction1303: return (int)EnumCursorTypes.Cursor1260;
                case (int)InstructionDesc.Instruction1304: return (int)EnumCursorTypes.Cursor1261;
                case (int)InstructionDesc.Instruction1305: return (int)EnumCursorTypes.Cursor1262;
                case (int)InstructionDesc.Instruction1297: return (int)EnumCursorTypes.Cursor1254;
                case (int)InstructionDesc.Instruction1298: return (int)EnumCursorTypes.Cursor1255;
                case (int)InstructionDesc.Instruction1307: return (int)EnumCursorTypes.Cursor1263;
                case (int)InstructionDesc.Instruction1306: return (int)EnumCursorTypes.Cursor1264;
                case (int)InstructionDesc.Instruction1308: return (int)EnumCursorTypes.Cursor1265;
                case (int)InstructionDesc.Instruction1106: return (int)EnumCursorTypes.Cursor1193;
                case (int)InstructionDesc.Instruction1348: return (int)EnumCursorTypes.Cursor1193;
                case (int)InstructionDesc.Instruction1131: return (int)EnumCursorTypes.Cursor1230;
                case (int)InstructionDesc.Instruction1079: return (int)EnumCursorTypes.Cursor1227;
                // BCD and BinaryToASCII get separate cursors here, but they share one branch in
                // GetTagIndexFromOperandIndex.
                case (int)InstructionDesc.BCD: return (int)EnumCursorTypes.BCD;
                // Zone needs a cursor of its own, because GetTagIndexFromOperandIndex reorders its
                // operand positions instead of passing them through.
                case (int)InstructionDesc.Zone: return (int)EnumCursorTypes.Zone;
                // This cursor selects the alternating 2 and 3 layout in
                // GetTagIndexFromOperandIndex.
                case (int)InstructionDesc.FC1A_PID: return (int)EnumCursorTypes.FC1A_PID;
                case (int)InstructionDesc.Instruction1277: return (int)EnumCursorTypes.Cursor1199;
                case (int)InstructionDesc.Instruction1278: return (int)EnumCursorTypes.Cursor1200;
                case (int)InstructionDesc.Instruction1275: return (int)EnumCursorTypes.Cursor1217;
                case (int)InstructionDesc.Instruction1276: return (int)EnumCursorTypes.Cursor1218;
                case (int)InstructionDesc.Instruction1296: return (int)EnumCursorTypes.Cursor1253;
                case (int)InstructionDesc.Instruction1281: return (int)EnumCursorTypes.Cursor1247;
                case (int)InstructionDesc.Instruction1279: return (int)EnumCursorTypes.Cursor1245;
                case (int)InstructionDesc.Instruction1280: return (int)EnumCursorTypes.Cursor1246;
                case (int)InstructionDesc.Instruction1282: return (int)EnumCursorTypes.Cursor1248;
                case (int)InstructionDesc.BinaryToASCII: return (int)EnumCursorTypes.BinaryToASCII;
                case (int)InstructionDesc.Instruction1119: return (int)EnumCursorTypes.Cursor1223;
                case (int)InstructionDesc.Indexer: return (int)EnumCursorTypes.Indexer;
                case (int)InstructionDesc.Instruction1267: return (int)EnumCursorTypes.Cursor1222;
                case (int)InstructionDesc.Instruction1103: return (int)EnumCursorTypes.Cursor1190;
                case (int)InstructionDesc.Instruction1104: return (int)EnumCursorTypes.Cursor1191;
                case (int)InstructionDesc.Instruction1107: return (int)EnumCursorTypes.Cursor1198;
                case (int)InstructionDesc.Instruction1283: return (int)EnumCursorTypes.Cursor1234;
                case (int)InstructionDesc.Instruction1284: return (int)EnumCursorTypes.Cursor1235;
                case (int)InstructionDesc.Instruction1292: return (int)EnumCursorTypes.Cursor1270;
                case (int)InstructionDesc.Instruction1291: return (int)EnumCursorTypes.Cursor1269;
                case (int)InstructionDesc.Instruction1293: return (int)EnumCursorTypes.Cursor1271;
                case (int)InstructionDesc.Instruction1294: return (int)EnumCursorTypes.Cursor1272;
                case (int)InstructionDesc.Instruction1295: return (int)EnumCursorTypes.Cursor1273;
                case (int)InstructionDesc.Instruction1290: return (int)EnumCursorTypes.Cursor1274;
                case (int)InstructionDesc.Instruction1135: return (int)EnumCursorTypes.Cursor1237;
                case (int)InstructionDesc.Instruction1136: return (int)EnumCursorTypes.Cursor1238;
                // Instruction1260 and Instruction1310 share Cursor1239.
                case (int)InstructionDesc.Instruction1260:
                case (int)InstructionDesc.Instruction1310: return (int)EnumCursorTypes.Cursor1239;
                case (int)InstructionDesc.Instruction1287: return (int)EnumCursorTypes.Cursor1244;
                case (int)InstructionDesc.Instruction1272: return (int)EnumCursorTypes.Cursor1208;
                case (int)InstructionDesc.Instruction1271: return (int)EnumCursorTypes.Cursor1233;
                case (int)InstructionDesc.Instruction1314: return (int)EnumCursorTypes.Cursor1275;
                case (int)InstructionDesc.Instruction1309: return (int)EnumCursorTypes.Cursor1250;
                // The RAMP cursor, and the PULS cursor below it, are the two cursors whose tag
                // index depends on the current controller's supported mode list.
                case (int)InstructionDesc.FC6A_RAMP: return (int)EnumCursorTypes.FC6A_RAMP;
                case (int)InstructionDesc.Instruction1600: return (int)EnumCursorTypes.Cursor1600;
                case (int)InstructionDesc.Instruction1269: return (int)EnumCursorTypes.Cursor1242;
                case (int)InstructionDesc.FC6A_PULS: return (int)EnumCursorTypes.FC6A_PULS;
                case (int)InstructionDesc.Instruction1285: return (int)EnumCursorTypes.Cursor1249;
                case (int)InstructionDesc.Instruction1315: return (int)EnumCursorTypes.Cursor1276;
                case (int)InstructionDesc.Instruction1327: return (int)EnumCursorTypes.Cursor1285;
                case (int)InstructionDesc.Instruction1328: return (int)EnumCursorTypes.Cursor1286;
                case (int)InstructionDesc.Instruction1329: return (int)EnumCursorTypes.Cursor1287;
                case (int)InstructionDesc.Instruction1330: return (int)EnumCursorTypes.Cursor1288;
                case (int)InstructionDesc.Instruction1331: return (int)EnumCursorTypes.Cursor1289;
                case (int)InstructionDesc.Instruction1332: return (int)EnumCursorTypes.Cursor1290;
                // Instruction1340 to 1342 give Cursor1123 to 1125, numbers below their own. Those
                // cursors fall in the shift-by-one group of GetTagIndexFromOperandIndex.
                case (int)InstructionDesc.Instruction1340: return (int)EnumCursorTypes.Cursor1123;
                case (int)InstructionDesc.Instruction1341: return (int)EnumCursorTypes.Cursor1124;
                case (int)InstructionDesc.Instruction1342: return (int)EnumCursorTypes.Cursor1125;
                case (int)InstructionDesc.Instruction1319: return (int)EnumCursorTypes.Cursor1277;
                case (int)InstructionDesc.Instruction1333: return (int)EnumCursorTypes.Cursor1097;
                case (int)InstructionDesc.Instruction1347: return (int)EnumCursorTypes.Cursor1294;
                case (int)InstructionDesc.Instruction1344: return (int)EnumCursorTypes.Cursor1120;
                case (int)InstructionDesc.Instruction1345: return (int)EnumCursorTypes.Cursor1292;
                case (int)InstructionDesc.Instruction1346: return (int)EnumCursorTypes.Cursor1293;
                case (int)InstructionDesc.Instruction1343: return (int)EnumCursorTypes.Cursor1291;
                case (int)InstructionDesc.Instruction1349: return (int)EnumCursorTypes.Cursor1296;
                case (int)InstructionDesc.Instruction1350: return (int)EnumCursorTypes.Cursor1295;
                case (int)InstructionDesc.Instruction1351: return (int)EnumCursorTypes.Cursor1297;
                case (int)InstructionDesc.Instruction1352: return (int)EnumCursorTypes.Cursor1298;
                case (int)InstructionDesc.FileRegisterClear: return (int)EnumCursorTypes.FileRegisterClear;
                case (int)InstructionDesc.FileRegisterCompare: return (int)EnumCursorTypes.FileRegisterCompare;
                case (int)InstructionDesc.Instruction1358: return (int)EnumCursorTypes.Cursor1301;
                // OpenDataSearch and OpenPulseTransfer have separate cursors but one shared branch
                // in GetTagIndexFromOperandIndex.
                case (int)InstructionDesc.OpenDataSearch: return (int)EnumCursorTypes.OpenDataSearch;
                case (int)InstructionDesc.OpenPulseTransfer: return (int)EnumCursorTypes.OpenPulseTransfer;
                case (int)InstructionDesc.Instruction1361: return (int)EnumCursorTypes.Cursor1304;
                case (int)InstructionDesc.Instruction1362: return (int)EnumCursorTypes.Cursor1305;
                case (int)InstructionDesc.Instruction1363: return (int)EnumCursorTypes.Cursor1306;
                case (int)InstructionDesc.Instruction1366: return (int)EnumCursorTypes.Cursor1307;
                case (int)InstructionDesc.Instruction1375: return (int)EnumCursorTypes.Cursor1409;
                case (int)InstructionDesc.Instruction1378: return (int)EnumCursorTypes.Cursor1410;
                // For this cursor, GetTagIndexFromOperandIndex gives -1 at position 0, 1 at
                // position 1, and 2 at every later position.
                case (int)InstructionDesc.ArithmeticPlusNoCarry: return (int)EnumCursorTypes.ArithmeticPlusNoCarry;

                // Any coil type without a case gets the EmptyRow cursor instead of an error. A new
                // coil type therefore has to be added here, or it is treated as an empty row.
                default:
                    {
                        return (int)EnumCursorTypes.EmptyRow;
                    }
            }
        }

        /// <summary>
        /// Used to Get Prifix Used For Memory Types
        /// </summary>
        /// <param name="operandType">operand Type (input,output etc)</param>
        /// <returns></returns>
        public static string GetOperandTypePrefix(EnumOperandTypes operandType)
        {
            // Several types share a prefix: "M" for internal and special internal relays, "D" for
            // all data-register kinds, and "L" for both link forms. For this reason the prefix
            // alone cannot identify the type.
            switch (operandType)
            {
                // Each type returns a fixed upper-case literal. The two-letter timer and counter
                // prefixes below are the same strings that GetTimerCounterType searches for.
                case EnumOperandTypes.InputRelay:
                    return "I";

                // AnalogInput has a prefix of its own, but GetOperandTypeName has no case for it,
                // so its localized name is empty.
                case EnumOperandTypes.AnalogInput:
                    return "AI";

                case EnumOperandTypes.OutputRelay:
                    return "Q";

                case EnumOperandTypes.InternalRelay:
                    return "M";

                case EnumOperandTypes.SpecialInternalRelay:
                    return "M";

                // Timer gives T while its current and preset values give TC and TP, so a check on
                // the first letter alone would group all three.
                case EnumOperandTypes.Timer:
                    return "T";

                case EnumOperandTypes.TimerCurrent:
                    return "TC";

                case EnumOperandTypes.TimerPreset:
                    return "TP";

                // Counters follow the timer pattern: C for the counter, CC for its current value
                // and CP for its preset.
                case EnumOperandTypes.Counter:
                    return "C";

                case EnumOperandTypes.CounterCurrent:
                    return "CC";

                case EnumOperandTypes.CounterPreset:
                    return "CP";

                case EnumOperandTypes.ShiftRegister:
                    return "R";

                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.SpecialDataRegister:
                case EnumOperandTypes.ExtendedDataRegister:
                case EnumOperandTypes.AsiDataRegister:
                case EnumOperandTypes.DataRegisterBit:
                case EnumOperandTypes.ExtraDataRegister:
                case EnumOperandTypes.NonRetentiveDataRegister:
                    return "D";

                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.LinkRegisterBit:
                    return "L";

                case EnumOperandTypes.HighSpeed10MsecTimer:
                    return "H";

                case EnumOperandTypes.DigitalSwitch:
                    return "F";

                case EnumOperandTypes.BlockRelay:
                    return "B";

                case EnumOperandTypes.IndexRegister:
                    return "P";

                // TemporaryDevice is the only type here whose prefix is not made of letters.
                case EnumOperandTypes.TemporaryDevice:
                    return "@";

                // Unused and any unlisted type give an empty prefix.
                case EnumOperandTypes.Unused:
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Used to Get Name corresponding to the Cursor ID
        /// </summary>
        /// <param name="operandType">operand Type (input,output etc)</param>
        ///<returns></returns>
        public static string GetOperandTypeName(EnumOperandTypes operandType)
        {
            // Names are looked up in the current language each time they are called. Text returned
            // here should only be compared with GetOperandTypeFromOperandTypeName under the same
            // language.
            XMLResourceManager rm = XMLResourceManager.Default;
            // Every case returns a resource lookup, so each call reflects the current language.
            // The resource manager is fetched once per call.
            switch (operandType)
            {
                // Only the types with a case here can come back through
                // GetOperandTypeFromOperandTypeName, which checks the same fifteen resource keys.
                case EnumOperandTypes.InputRelay:
                    return rm.GetMLString("IDS_XDEV");

                case EnumOperandTypes.OutputRelay:
                    return rm.GetMLString("IDS_YDEV");

                // InternalRelay gets a name, but SpecialInternalRelay falls to the default and
                // gets an empty one.
                case EnumOperandTypes.InternalRelay:
                    return rm.GetMLString("IDS_MDEV");
                case EnumOperandTypes.TimerCurrent:
                    return rm.GetMLString("IDS_TIMER_CURRENT");

                case EnumOperandTypes.TimerPreset:
                    return rm.GetMLString("IDS_TIMER_PRESET");

                case EnumOperandTypes.CounterCurrent:
                    return rm.GetMLString("IDS_COUNTER_CURRENT");

                case EnumOperandTypes.CounterPreset:
                    return rm.GetMLString("IDS_COUNTER_PRESET");

                case EnumOperandTypes.ShiftRegister:
                    return rm.GetMLString("IDS_RDEV");

                // DataRegisterBit shares IDS_DDEV with DataRegister, so converting its name back
                // gives DataRegister, not the bit type.
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.DataRegisterBit:
                    return rm.GetMLString("IDS_DDEV");

                case EnumOperandTypes.AsiDataRegister:
                    return rm.GetMLString("IDS_D_ASI_DEV");

                case EnumOperandTypes.ExtendedDataRegister:
                    return rm.GetMLString("IDS_D_EXPANSION_DEV");

                case EnumOperandTypes.ExtraDataRegister:
                    return rm.GetMLString("IDS_D_EXTRA_DEV");

                case EnumOperandTypes.NonRetentiveDataRegister:
                    return rm.GetMLString("IDS_D_NON_RETENTIVE_DEV");

                case EnumOperandTypes.SpecialDataRegister:
                    return rm.GetMLString("IDS_D_SPECIAL_DEV");

                // LinkRegisterBit likewise comes back as LinkRegister after a round trip through
                // its name.
                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.LinkRegisterBit:
                    return rm.GetMLString("IDS_LDEV");

                // Types without a localized name, such as Timer, Counter and SpecialInternalRelay,
                // return an empty string. GetOperandTypeFromOperandTypeName then maps that string
                // to Unused only if no resource also localizes to empty text.
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Used to Get OperandType From OperandTypeName
        /// </summary>
        /// <param name="operandType">operand type Name</param>
        /// <returns>operand type</returns>
        public static EnumOperandTypes GetOperandTypeFromOperandTypeName(string operandType)
        {
            // Each branch calls GetMLString again, so a name that matches nothing costs fifteen
            // lookups before Unused is returned.
            XMLResourceManager rm = XMLResourceManager.Default;
            // The names are compared in order and the first match wins. If two resources localize
            // to the same text, the earlier enum value is returned. Both comparisons are exact and
            // case-sensitive.
            if (operandType == rm.GetMLString("IDS_XDEV"))
            {
                return EnumOperandTypes.InputRelay;
            }
            else if (operandType == rm.GetMLString("IDS_YDEV"))
            {
                return EnumOperandTypes.OutputRelay;
            }
            else if (operandType == rm.GetMLString("IDS_MDEV"))
            {
                return EnumOperandTypes.InternalRelay;
            }
            else if (operandType == rm.GetMLString("IDS_TIMER_CURRENT"))
            {
                return EnumOperandTypes.TimerCurrent;

            }
            else if (operandType == rm.GetMLString("IDS_TIMER_PRESET"))
            {
                return EnumOperandTypes.TimerPreset;

            }
            else if (operandType == rm.GetMLString("IDS_COUNTER_CURRENT"))
            {
                return EnumOperandTypes.CounterCurrent;
            }
            else if (operandType == rm.GetMLString("IDS_COUNTER_PRESET"))
            {
                return EnumOperandTypes.CounterPreset;
            }
            else if (operandType == rm.GetMLString("IDS_RDEV"))
            {
                return EnumOperandTypes.ShiftRegister;
            }
            else if (operandType == rm.GetMLString("IDS_DDEV"))
            {
                // IDS_DDEV is checked before the four more specific data-register names, so one of
                // those only wins when its localized text differs from this one.
                return EnumOperandTypes.DataRegister;
            }
            else if (operandType == rm.GetMLString("IDS_D_ASI_DEV"))
            {
                return EnumOperandTypes.AsiDataRegister;
            }
            else if (operandType == rm.GetMLString("IDS_D_EXPANSION_DEV"))
            {
                return EnumOperandTypes.ExtendedDataRegister;
            }
            else if (operandType == rm.GetMLString("IDS_D_EXTRA_DEV"))
            {
                return EnumOperandTypes.ExtraDataRegister;
            }
            else if (operandType == rm.GetMLString("IDS_D_NON_RETENTIVE_DEV"))
            {
                return EnumOperandTypes.NonRetentiveDataRegister;
            }
            else if (operandType == rm.GetMLString("IDS_D_SPECIAL_DEV"))
            {
                return EnumOperandTypes.SpecialDataRegister;
            }
            else if (operandType == rm.GetMLString("IDS_LDEV"))
            {
                return EnumOperandTypes.LinkRegister;
            }
            else
            {
                // A null argument also lands here, because the string == operator returns false
                // when only one side is null. The exception is a lookup that itself returns null.
                return EnumOperandTypes.Unused;

            }
        }

        /// <summary>
        ///  Used to get Timer Counter Type
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public static EnumOperandTypes GetTimerCounterType(string allocationNumber)
        {
            // This returns Invalid for anything that GetOperandType does not classify as Timer or
            // Counter.
            Enums.EnumOperandTypes operandType = GetOperandType(allocationNumber);
            // Only Timer and Counter are refined further. Any other result of GetOperandType falls
            // to Invalid, including a result that is already a timer or counter subtype.
            switch (operandType)
            {
                case Enums.EnumOperandTypes.Timer:
                    // The check is case-insensitive and matches "TC" anywhere in the string. TC is
                    // tested before TP, so a string that contains both is classed as TimerCurrent.
                    if (allocationNumber.ToUpperInvariant().Contains("TC"))
                    {
                        // Example: if GetOperandType classes "tc3" as Timer, its upper-case form
                        // "TC3" contains TC, so TimerCurrent is returned.
                        return Enums.EnumOperandTypes.TimerCurrent;
                    }
                    else if (allocationNumber.ToUpperInvariant().Contains("TP"))
                    {
                        return Enums.EnumOperandTypes.TimerPreset;
                    }
                    else
                    {
                        // A timer string that contains neither TC nor TP, such as "T5", stays a
                        // plain Timer.
                        return Enums.EnumOperandTypes.Timer;
                    }

                case Enums.EnumOperandTypes.Counter:
                    // CC is tested before CP. A counter string that contains neither stays a plain
                    // Counter.
                    if (allocationNumber.ToUpperInvariant().Contains("CC"))
                    {
                        return Enums.EnumOperandTypes.CounterCurrent;
                    }
                    else if (allocationNumber.ToUpperInvariant().Contains("CP"))
                    {
                        // Example: a counter string "CP12" contains CP but not CC, so it passes
                        // the first test and gives CounterPreset.
                        return Enums.EnumOperandTypes.CounterPreset;
                    }
                    else
                    {
                        return Enums.EnumOperandTypes.Counter;
                    }

                default:
                    return Enums.EnumOperandTypes.Invalid;

            }
        }

        /// <summary>
        /// Used to Get TagIndex From CursorType
        /// </summary>
        /// <param name="cursorType">cursor Type</param>
        /// <param name="operandIndex">operand Index</param>
        /// <param name="totalOperandCount">totalOperandCount</param>
        /// <returns>TagIndex</returns>
        public static int GetTagIndexFromOperandIndex(int cursorType, int operandIndex, int totalOperandCount)
        {
            // Left unassigned here. Every branch below sets it, and the compiler's
            // definite-assignment check makes sure of that before the return.
            int index;

            // Each case maps an operand's position in the instruction to a tag index. -1 is
            // returned for positions that get no tag index, and the default case gives -1 for
            // operand 0 and passes every other position through unchanged.
            switch (cursorType)
            {
                // For these cursors every operand gets index 1, whatever its position.
                case (int)EnumCursorTypes.Cursor1005:
                // Cursor1005 and Cursor1006 are the cursors GetCursorIDFromCoilType gives
                // Instruction1001 and Instruction1002.
                case (int)EnumCursorTypes.Cursor1006:
                case (int)EnumCursorTypes.NormalCoil:
                case (int)EnumCursorTypes.NormalCoilNot:
                case (int)EnumCursorTypes.NormalCoilLatch:
                case (int)EnumCursorTypes.CoilUnlatch:
                case (int)EnumCursorTypes.CoilJMPLabel:
                case (int)EnumCursorTypes.Cursor1009:
                case (int)EnumCursorTypes.Cursor1010:
                case (int)EnumCursorTypes.Cursor1231:
                    {
                        // operandIndex and totalOperandCount are both ignored, so even operand 0
                        // gets 1 and this group never returns -1.
                        index = 1;
                    }
                    break;

                // In this group every position is shifted up by one, so operand 0 gets index 1 and
                // operand 2 gets index 3. Operand 0 never gets -1 here.
                case (int)EnumCursorTypes.Cursor1011:
                case (int)EnumCursorTypes.Cursor1012:
                case (int)EnumCursorTypes.Cursor1013:
                case (int)EnumCursorTypes.Cursor1014:
                case (int)EnumCursorTypes.Cursor1015:
                case (int)EnumCursorTypes.Cursor1016:
                case (int)EnumCursorTypes.Cursor1017:
                case (int)EnumCursorTypes.Cursor1018:
                case (int)EnumCursorTypes.Cursor1019:
                case (int)EnumCursorTypes.Cursor1020:
                case (int)EnumCursorTypes.Cursor1021:
                case (int)EnumCursorTypes.Cursor1022:
                case (int)EnumCursorTypes.Cursor1023:
                case (int)EnumCursorTypes.Cursor1024:
                case (int)EnumCursorTypes.Cursor1025:
                case (int)EnumCursorTypes.Cursor1123:
                case (int)EnumCursorTypes.Cursor1124:
                case (int)EnumCursorTypes.Cursor1125:
                case (int)EnumCursorTypes.Cursor1217:
                case (int)EnumCursorTypes.Cursor1278:
                case (int)EnumCursorTypes.Cursor1279:
                case (int)EnumCursorTypes.Cursor1280:
                case (int)EnumCursorTypes.Cursor1281:
                case (int)EnumCursorTypes.Cursor1282:
                case (int)EnumCursorTypes.Cursor1283:
                case (int)EnumCursorTypes.Cursor1284:
                case (int)EnumCursorTypes.Cursor1285:
                case (int)EnumCursorTypes.Cursor1286:
                case (int)EnumCursorTypes.Cursor1287:
                case (int)EnumCursorTypes.Cursor1288:
                case (int)EnumCursorTypes.Cursor1289:
                case (int)EnumCursorTypes.Cursor1290:
                    {
                        // No upper bound is applied, so with ten operands position 9 gives 10.
                        index = operandIndex + 1;
                    }
                    break;

                // The first operand gets no tag index, the last gets 2, and every operand between
                // them gets 1. With five operands, positions 0..4 give -1, 1, 1, 1, 2. When there
                // is only one operand, the operandIndex == 0 test comes first, so that operand
                // gets -1 rather than 2.
                case (int)EnumCursorTypes.BasicApplicationFunctionBlock:
                    {
                        // totalOperandCount is used only here and in the RAMP and PULS cases, and
                        // every other branch ignores it.
                        if (operandIndex == 0)
                        {
                            index = -1;
                        }
                        else if (operandIndex == totalOperandCount - 1)
                        {
                            index = 2;
                        }
                        else
                        {
                            index = 1;
                        }
                    }
                    break;

                // Positions 1 and 2 map to themselves, and all other positions, including 0, get
                // -1.
                case (int)EnumCursorTypes.BCD:
                case (int)EnumCursorTypes.BinaryToASCII:
                    {
                        switch (operandIndex)
                        {
                            case 1:
                                index = 1;
                                break;

                            case 2:
                                index = 2;
                                break;

                            default:
                                index = -1;
                                break;
                        }
                    }
                    break;

                // Only positions 2 and 3 carry a tag index, and they keep their own number. Every
                // other position, including 1, gets -1.
                case (int)EnumCursorTypes.FileRead:
                case (int)EnumCursorTypes.FileWrite:
                case (int)EnumCursorTypes.FileRegisterClear:
                //v9.5 added File Register compare
                case (int)EnumCursorTypes.FileRegisterCompare:
                    {
                        switch (operandIndex)
                        {
                            case 2:
                            case 3:
                                // Example: position 3 returns 3, and position 4 returns -1.
                                index = operandIndex;
                                break;

                            default:
                                index = -1;
                                break;
                        }
                    }
                    break;

                // The positions are reordered rather than passed through. Positions 1..6 give 2,
                // 1, 5, 6, 3, 4, and positions 0 and 7 or above give -1.
                case (int)EnumCursorTypes.Zone:
                    {
                        switch (operandIndex)
                        {
                            case 1:
                                index = 2;
                                break;

                            case 2:
                                index = 1;
                                break;
                            #region to remove operand 0 pass as -1
                            case 3:
                                // Positions 3 and 4 move up to 5 and 6 while positions 5 and 6
                                // move down to 3 and 4, so the two pairs swap places.
                                index = 5;
                                break;

                            case 4:
                                index = 6;
                                break;

                            case 5:
                                index = 3;
                                break;

                            case 6:
                                index = 4;
                                break;

                            default:
                                index = -1;
                                break;
                            #endregion
                        }
                    }
                    break;

                // Operand 0 gets -1 and operand 1 gets 1. After that, even positions get 2 and odd
                // positions get 3, so positions 2, 3, 4, 5 give 2, 3, 2, 3.
                case (int)EnumCursorTypes.FC1A_PID:
                    {
                        if (operandIndex == 0)
                        {
                            index = -1;
                        }
                        else if (operandIndex == 1)
                        {
                            index = 1;
                        }
                        else if (operandIndex % 2 == 0)
                        {
                            // Example: position 6 is even and gives 2, and position 7 is odd and
                            // gives 3. The pattern repeats with no upper limit.
                            index = 2;
                        }
                        else
                        {
                            index = 3;
                        }
                    }
                    break;
                // All operands after the first share index 1.
                case (int)EnumCursorTypes.Indexer:
                    {
                        // Unlike the shift-by-one group, later positions do not keep their number,
                        // so position 4 gives 1.
                        if (operandIndex == 0)
                        {
                            index = -1;
                        }
                        else
                        {
                            index = 1;
                        }
                    }
                    break;



                // Positions 0 and 1 get -1, positions 2 and 3 keep their own number, and every
                // later position gets 5. Positions 0..6 give -1, -1, 2, 3, 5, 5, 5.
                case (int)EnumCursorTypes.OpenPulseTransfer:
                case (int)EnumCursorTypes.OpenDataSearch:
                    {
                        if (operandIndex == 0 || operandIndex == 1)
                        {
                            index = -1;
                        }
                        else if (operandIndex <= 3)
                        {
                            // operandIndex can only be 2 or 3 here, because the first test already
                            // caught 0 and 1.
                            index = operandIndex;
                        }
                        else
                        {
                            index = 5;
                        }
                    }
                    break;

                // Which branch runs depends on the mode list of the current controller type, so
                // the same operand can get a different index on another model. In the
                // standard-mode branch, a three-operand instruction moves position 2 to index 3.
                // That check runs before the operandIndex == 0 check, but the two cannot both
                // match.
                case (int)EnumCursorTypes.FC6A_RAMP:
                    {
                        // The mode list is queried on every call, and whether it contains the
                        // standard mode decides the branch.
                        if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForRAMP().Contains(EnumSupportedModesForRAMP.FC6AStandardMode))
                        {
                            if (totalOperandCount == 3 && operandIndex == 2)
                            {
                                // In standard mode, three operands give -1, 1 and 3 at positions 0
                                // to 2. Four operands give -1, 1, 2 and 3, because the remap only
                                // applies when the count is exactly three.
                                index = 3;
                            }
                            else if (operandIndex == 0)
                            {
                                index = -1;
                            }
                            else
                            {
                                index = operandIndex;
                            }
                        }
                        else
                        {

                            // Without the standard mode, the rule matches the default case: 0
                            // gives -1 and any other position is kept.
                            if (operandIndex == 0)
                            {
                                index = -1;
                            }
                            else
                            {
                                index = operandIndex;
                            }
                        }
                    }
                    break;

                // This follows the same rule as the RAMP case, with the mode list for PULS
                // deciding the branch. In standard mode with three operands, position 2 becomes 3.
                case (int)EnumCursorTypes.FC6A_PULS:
                    {
                        // The PULS mode list is queried independently of the RAMP one, so the two
                        // instructions can take different branches on the same controller.
                        if (PLCTypeDependentFunctionality.Instance.GetSupportedModeListForPULS().Contains(EnumSupportedModesForPULS.FC6AStandardMode))
                        {
                            if (totalOperandCount == 3 && operandIndex == 2)
                            {
                                index = 3;
                            }
                            else if (operandIndex == 0)
                            {
                                index = -1;
                            }
                            else
                            {
                                index = operandIndex;
                            }
                        }
                        else
                        {

                            if (operandIndex == 0)
                            {
                                index = -1;
                            }
                            else
                            {
                                index = operandIndex;
                            }
                        }
                    }
                    break;

                // Only position 2 gets a tag index.
                case (int)EnumCursorTypes.DataSearch:
                    {
                        // Example: positions 0, 1, 2 and 3 give -1, -1, 2 and -1.
                        if (operandIndex == 2)
                        {
                            index = 2;
                        }
                        else
                        {
                            index = -1;
                        }
                    }
                    break;
                // Operand 0 gets -1, and every later position keeps its own number.
                case (int)EnumCursorTypes.CoilKeepOldDataWhenReconfigure:
                case (int)EnumCursorTypes.CoilInitializeWhenReconfigure:
                    {
                        
                        // For every position, the result equals what the default case would give.
                        if (operandIndex == 0)
                        {
                            index = -1;
                        }
                        else
                        {
                            index = operandIndex;
                        }
                    }
                    break;

                // Operand 0 gets -1 and operand 1 keeps 1. Every position from 2 on shares index
                // 2, so positions 0..4 give -1, 1, 2, 2, 2.
                case (int)EnumCursorTypes.ArithmeticPlusNoCarry:
                    {
                        // The > 1 test comes first. A negative position fails it and the == 0
                        // test, and so reaches the last branch, which returns it unchanged.
                        if (operandIndex > 1)
                        {
                            index = 2;
                        }
                        else if (operandIndex == 0)
                        {
                            index = -1;
                        }
                        else
                        {
                            index = operandIndex;
                        }
                    }
                    break;

                default:
                    {
                        // Example: positions 0, 1 and 4 give -1, 1 and 4. A negative position is
                        // returned unchanged.
                        index = operandIndex == 0 ? -1 : operandIndex;
                    }
                    break;

            }

            // -1 is the only value this method uses for a position with no tag index. Every other
            // result is either the position or a fixed index.
            return index;

        }

        /// <summary>
        /// Used to Get DataTypeFromMonitorDataType
        /// </summary>
        /// <param name="monitorDataType">monitor Data Type</param>
        /// <returns>Data Types</returns>
        public static EnumDataTypes GetDataTypeFromMonitorDataType(EnumMonitorDataType monitorDataType)
        {
            // Monitor types without a case give NoDataType.
            switch (monitorDataType)
            {
                // BIN1 is the only monitor type that maps to Bit.
                case EnumMonitorDataType.BIN1:
                    return EnumDataTypes.Bit;

                // Three monitor types collapse to Word here and two to Double below, so a data
                // type cannot tell you which monitor type produced it.
                case EnumMonitorDataType.DECW:
                case EnumMonitorDataType.HEXW:
                case EnumMonitorDataType.BINW:
                    return EnumDataTypes.Word;

                // DECI maps to Integer, which is separate from the Word group.
                case EnumMonitorDataType.DECI:
                    return EnumDataTypes.Integer;

                case EnumMonitorDataType.DECD:
                case EnumMonitorDataType.HEXD:
                    return EnumDataTypes.Double;

                case EnumMonitorDataType.DECL:
                    return EnumDataTypes.Long;

                case EnumMonitorDataType.DECF:
                    return EnumDataTypes.Float;

                default:
                    return EnumDataTypes.NoDataType;

            }
        }

        /// <summary>
        /// setting plctype and plc programming modes
        /// </summary>
        /// <param name="plcType">EnumPLCTypes</param>
        private static void SetFBDPLCConfigurationInformation(EnumPLCTypes plcType)
        {
            // The five compact models share the same instruction info file and FBD tag range file.
            // Each model selects its own FBD instruction set, ladder instruction set and tag range
            // file.
            switch (plcType)
            {
                // Each model case writes the same eight static fields, so all of them are replaced
                // together and none keeps a value from the model configured before.
                case EnumPLCTypes.FT1A_X12:
                    //v9.4 FT1A Specification Expansion
                    plcInstructionSetFileName = "FT1AInsInfo_X12FBD.xml";
                    plcInstructionInfoFileName = "FT1AInsInfo.xml";
                    plcTagRangeFileName = "FT1A-X12TagRange.xml";
                    fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                    // enumPLCTypes is set to the same value as the argument, so after this call it
                    // matches plcType.
                    enumPLCTypes = EnumPLCTypes.FT1A_X12;
                    currentPLC = "FT1A-12";
                    plcInstructionSetFileNameOfLadder = "FT1A-X12Ins.xml";
                    // The four numbered models share this instruction tag range file, but each
                    // keeps its own file for plcTagRangeFileName.
                    plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                    break;
                case EnumPLCTypes.FT1A_X24:
                    //v9.4 FT1A Specification Expansion
                    plcInstructionSetFileName = "FT1AInsInfo_X24FBD.xml";
                    plcInstructionInfoFileName = "FT1AInsInfo.xml";
                    plcTagRangeFileName = "FT1A-X24TagRange.xml";
                    fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                    enumPLCTypes = EnumPLCTypes.FT1A_X24;
                    currentPLC = "FT1A-24";
                    plcInstructionSetFileNameOfLadder = "FT1A-X24Ins.xml";
                    plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                    break;
                case EnumPLCTypes.FT1A_X40:
                    //v9.4 FT1A Specification Expansion
                    plcInstructionSetFileName = "FT1AInsInfo_X40FBD.xml";
                    plcInstructionInfoFileName = "FT1AInsInfo.xml";
                    plcTagRangeFileName = "FT1A-X40TagRange.xml";
                    fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                    enumPLCTypes = EnumPLCTypes.FT1A_X40;
                    currentPLC = "FT1A-40";
                    plcInstructionSetFileNameOfLadder = "FT1A-X40Ins.xml";
                    plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                    break;
                case EnumPLCTypes.FT1A_X48:
                    //v9.4 FT1A Specification Expansion
                    plcInstructionSetFileName = "FT1AInsInfo_X48FBD.xml";
                    plcInstructionInfoFileName = "FT1AInsInfo.xml";
                    plcTagRangeFileName = "FT1A-X48TagRange.xml";
                    fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                    enumPLCTypes = EnumPLCTypes.FT1A_X48;
                    currentPLC = "FT1A-48";
                    plcInstructionSetFileNameOfLadder = "FT1A-X48Ins.xml";
                    plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                    break;
                // Unlike the other FT1A models, the touch model uses its own tag range file for
                // the instruction tag range too.
                case EnumPLCTypes.FT1A_TOUCH:
                    //v9.4 FT1A Specification Expansion
                    plcInstructionSetFileName = "FT1AInsInfo_XFT1A-TouchFBD.xml";
                    plcInstructionInfoFileName = "FT1AInsInfo.xml";
                    plcTagRangeFileName = "FT1A-TouchTagRange.xml";
                    fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                    enumPLCTypes = EnumPLCTypes.FT1A_TOUCH;
                    currentPLC = "FT1A Touch";
                    plcInstructionSetFileNameOfLadder =   "FT1A-Touch.xml";
                    plcInstructionTangRangeFileName = "FT1A-TouchTagRange.xml";
                    break;
                // Any model other than the FT1A ones is configured by
                // SetPLCConfigurationInformation. In that case this method does not assign
                // fbdPlcTagRangeFileName itself.
                default:
                    SetPLCConfigurationInformation(plcType);
                    break;
            }
        }
        #endregion

        #region Public Properties
		/// <summary>
		/// This returns whatever the last configuration call stored in the field.
		/// </summary>
		public static string FBDPLCTagRangeFileName
        {
            get
            {
                return fbdPlcTagRangeFileName;
            }
        }

		#endregion
    }
}
