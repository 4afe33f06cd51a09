/*
 * Declares named integer codes as public constants on a class with no state or methods, so other
 * code can only read them, typically to compare or switch on them. No two constants here share a
 * value. The values run from 999 to 1600, but declaration order does not follow numeric order. C#
 * const values are copied into each referencing assembly at compile time, so changing a number
 * here also requires rebuilding any assembly that uses it.
 */
namespace WindLDR.Globals.Constants
{
    public class CursorTypes
    {
        /// <summary>
        /// The first four values, 1000 to 1003, name editing actions rather than instruction names.
        /// No constant in this class uses 1004, and the instruction names begin at 1005 with LOD.
        /// </summary>
        public const int CursorHead = 1000;
        public const int DrawLine = 1001;
        public const int EraseLine = 1002;
        public const int TextObject = 1003;
        public const int LOD = 1005;
        public const int LODN = 1006;
        public const int OUT = 1007;
        public const int OUTN = 1008;
        public const int SET = 1009;
        public const int RST = 1010;
        public const int SFR = 1011;
        public const int SFRN = 1012;
        public const int TML = 1013;
        public const int TIM = 1014;
        public const int TMH = 1015;
        public const int TMS = 1016;
        /// <summary>
        /// TMLO to TMSO (1278 to 1281) are each exactly 265 above TML to TMS (1013 to 1016). For
        /// example, 1013 + 265 = 1278. Nothing in this class computes one from the other, so adding
        /// or moving either set means keeping both by hand.
        /// </summary>
        public const int TMLO = 1278;
        public const int TIMO = 1279;
        public const int TMHO = 1280;
        public const int TMSO = 1281;
        public const int CNT = 1017;
        public const int CDP = 1018;
        public const int CUD = 1019;
        /// <summary>
        /// CNTD, CDPD and CUDD (1282 to 1284) are also 265 above CNT, CDP and CUD (1017 to 1019),
        /// and they sit directly after TMSO at 1281.
        /// </summary>
        public const int CNTD = 1282;
        public const int CDPD = 1283;
        public const int CUDD = 1284;
        public const int CC_E = 1020;
        public const int CC_G = 1021;
        public const int DC_E = 1022;
        public const int DC_G = 1023;
        public const int TC_E = 1024;
        public const int TC_G = 1025;
        public const int SOT = 1026;
        public const int SOTU = 1027;
        public const int SOTD = 1028;
        public const int MCS = 1029;
        public const int MCR = 1030;
        public const int JMP = 1031;
        public const int JEND = 1032;
        public const int END = 1033;
        public const int WMOV = 1037;
        public const int NOP = 1157;
        public const int MOV = 1169;
        public const int MOVN = 1170;
        public const int IMOV = 1171;
        public const int IMOVN = 1172;
        public const int BMOV = 1173;
        /// <summary>
        /// MOVC is declared among the move codes 1169 to 1173, but its value 1411 is the highest of
        /// the 1400-range block that ends with PIDD at 1410.
        /// </summary>
        public const int MOVC = 1411;
        public const int NSET = 1174;
        public const int NRS = 1175;
        public const int IBMV = 1176;
        public const int IBMVN = 1177;
        public const int CMP_E = 1178;
        public const int CMP_NE = 1179;
        public const int CMP_L = 1180;
        public const int CMP_G = 1181;
        public const int CMP_LE = 1182;
        public const int CMP_GE = 1183;
        /// <summary>
        /// 1184 is not used by any constant, so the compare codes run 1178 to 1183 and then jump to
        /// ICMP_GE at 1185.
        /// </summary>
        public const int ICMP_GE = 1185;
        public const int ADD = 1186;
        public const int SUB = 1187;
        public const int MUL = 1188;
        public const int DIV = 1189;
        public const int INC = 1190;
        public const int DEC = 1191;
        public const int ROOT = 1192;
        public const int SUM = 1193;
        public const int CDISP = 1194;
        public const int ANDW = 1195;
        public const int ORW = 1196;
        public const int XORW = 1197;
        public const int NEG = 1198;
        public const int RNDM = 1291;
        public const int SFTL = 1201;
        public const int SFTR = 1202;
        public const int ROTL = 1203;
        public const int ROTR = 1204;
        public const int ROTLC = 1205;
        public const int ROTRC = 1206;
        public const int BCDLS = 1207;
        public const int WSFT = 1208;
        public const int HTOB = 1209;
        public const int BTOH = 1210;
        public const int HTOA = 1211;
        public const int ATOH = 1212;
        public const int BTOA = 1213;
        public const int ATOB = 1214;
        public const int DTDV = 1215;
        public const int DTCB = 1216;
        public const int ENCO = 1217;
        public const int DECO = 1218;
        public const int BCNT = 1199;
        public const int ALT = 1200;
        public const int CVDT = 1253;
        public const int XCHG = 1219;
        public const int WKTBL = 1221;
        public const int WKTIM = 1222;
        public const int WKCMP = 1223;
        public const int TXD = 1224;
        public const int RXD = 1225;
        public const int DISP = 1226;
        public const int DGRD = 1227;
        public const int LJMP = 1228;
        public const int LCAL = 1229;
        public const int DJNZ = 1230;
        public const int LABEL = 1231;
        public const int EI = 1234;
        public const int DI = 1235;
        public const int LRET = 1232;
        public const int IOREF = 1233;
        public const int HSCRF = 1250;
        public const int FRQRF = 1275;
        public const int COMRF = 1276;
        public const int XYFS = 1236;
        public const int CVXTY = 1237;
        public const int CVYTX = 1238;
        public const int PID = 1239;
        public const int AVRG = 1240;
        public const int PULS = 1241;
        public const int PWM = 1242;
        public const int RAMP = 1243;
        public const int RAMPL = 1600; //different display for ramp
        public const int ZRN = 1244;
        public const int ABS = 1407;
        public const int JOG = 1408;

        public const int DTIM = 1245;
        public const int DTMH = 1246;
        public const int DTMS = 1247;
        public const int DTML = 1248;
        public const int TTIM = 1249;
        public const int RUNA = 1251;
        public const int STPA = 1252;
        public const int RAD = 1254;
        public const int DEG = 1255;
        public const int SIN = 1256;
        public const int COS = 1257;
        public const int TAN = 1258;
        public const int ASIN = 1259;
        public const int ACOS = 1260;
        public const int ATAN = 1261;
        public const int LOG10 = 1262;
        public const int LOGE = 1263;
        public const int EXP = 1264;
        public const int POW = 1265;
        public const int MACRO = 1267;
        public const int CMACRO = 1268;
        public const int PWMST = 1269;
        public const int PULSST = 1270;
        public const int RAMPST = 1271;
        public const int ZRNST = 1272;
        public const int PIDST = 1273;
        public const int ANST = 1274;
        public const int LCEQ = 1285;
        public const int LCNE = 1286;
        public const int LCGT = 1287;
        public const int LCLT = 1288;
        public const int LCGE = 1289;
        public const int LCLE = 1290;

public const int TADD = 1292;
public const int TSUB = 1293;
public const int HOUR = 1294;
/// <summary>
/// HTOS (1296) is declared before STOH (1295), so these two are out of numeric order.
/// </summary>
public const int HTOS = 1296;
public const int STOH = 1295;
public const int FC5AFIFOF = 1123;
public const int FC5AFIEX = 1124;
public const int FC5AFOEX = 1125;
public const int NDSRC = 1120;
public const int SWAP = 1277;
public const int TCCST = 1097;
public const int KeyMatrix = 1129;
public const int PING = 1297;
public const int EMAIL = 1298;
public const int ETXD = 1299;
public const int ERXD = 1300;
/// <summary>
/// VariableDataRegister is the only value below 1000, so a range test starting at 1000 would leave
/// it out.
/// </summary>
public const int VariableDataRegister = 999;
/// <summary>
/// UMACRO (1500) and RAMPL (1600) are the only values above 1411. Any range check built around the
/// main block of codes must list them separately.
/// </summary>
public const int UMACRO = 1500;
public const int DLOG = 1302;
public const int TRACE = 1303;
public const int SCRPT = 1301;
public const int YEARLY = 1304;
public const int WEEKLYTIMER = 1305;
public const int ARAMP = 1306;
public const int MSG = 1307;
public const int PIDTOUCH = 1403;
public const int SCALE = 1404;
public const int FLWA = 1405;
public const int FLWP = 1406;
public const int PIDA = 1409;
public const int PIDD = 1410;

    }
}
