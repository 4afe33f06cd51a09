namespace WindLDR.LadderCompiler
{
    /// <summary>
    /// Coil types (instruction ids) the compiler names, in the one numbering of
    /// GlobalFunctions.GetCoilTypeFromCursorID (MACRO 1050, CMACRO 1261, TXD 1090, ETXD 1355, DLOG 1359,
    /// MOVC 1382, the PID touch instruction 1459, user macros 1500, RAMPL 1600 ...). Ids that mapping does
    /// not give follow the order of the compiler's ascending case list between its numbered neighbours
    /// (RENEW/RESTART, SD_WRITE, SD_READ, DCAT to DCANI, DCMP to WIFM); APP_CHANGE and CHECK_STATUS take
    /// the next free ids after MOVC. RUNG_TABLE_NO_MATCH is what GetSpecialCoilTypeCode returns for an
    /// instruction that is not a basic one.
    /// </summary>
    public static class EnumRungConstants
    {
        public const int RUNG_TABLE_NO_MATCH = 1000;

        public const int COIL_TYPE_RENEW = 1073;
        public const int COIL_TYPE_RESTART = 1074;
        public const int COIL_TYPE_TXD = 1090;
        public const int COIL_TYPE_RXD = 1091;
        public const int COIL_TYPE_NDATASET = 1097;
        public const int COIL_TYPE_WKTBL = 1120;
        public const int COIL_TYPE_CCDISP = 1121;
        public const int COIL_TYPE_XYFS = 1134;
        public const int COIL_TYPE_SD_WRITE = 1138;
        public const int COIL_TYPE_WEEK_TIMER = 1267;
        public const int COIL_TYPE_PULS = 1268;
        public const int COIL_TYPE_PWM = 1269;
        public const int COIL_TYPE_RAMP = 1270;
        public const int COIL_TYPE_ZRN = 1287;
        public const int COIL_TYPE_RUNA = 1288;
        public const int COIL_TYPE_STPA = 1289;
        public const int COIL_TYPE_ANST = 1290;
        public const int COIL_TYPE_PWMST = 1291;
        public const int COIL_TYPE_PULSST = 1292;
        public const int COIL_TYPE_RAMPST = 1293;
        public const int COIL_TYPE_ZRNST = 1294;
        public const int COIL_TYPE_PIDST = 1295;
        public const int COIL_TYPE_SD_READ = 1311;
        public const int COIL_TYPE_DCAT = 1327;
        public const int COIL_TYPE_DCAF = 1328;
        public const int COIL_TYPE_DCAN = 1329;
        public const int COIL_TYPE_DCATI = 1330;
        public const int COIL_TYPE_DCAFI = 1331;
        public const int COIL_TYPE_DCANI = 1332;
        public const int COIL_TYPE_DCMP = 1334;
        public const int COIL_TYPE_WIFN = 1335;
        public const int COIL_TYPE_WIFB = 1336;
        public const int COIL_TYPE_WIFW = 1337;
        public const int COIL_TYPE_WIFDW = 1338;
        public const int COIL_TYPE_WIFL = 1339;
        public const int COIL_TYPE_WIFF = 1340;
        public const int COIL_TYPE_WIFD = 1341;
        public const int COIL_TYPE_WIFM = 1342;
        public const int COIL_TYPE_eTXD = 1355;
        public const int COIL_TYPE_eRXD = 1356;
        public const int COIL_LOG_T = 1359;
        public const int COIL_LOG_E = 1360;
        public const int COIL_TYPE_YEARLYTIMER = 1361;
        public const int COIL_TYPE_WEEKLYTIMER = 1362;
        public const int COIL_TYPE_ARAMP = 1363;
        public const int COIL_MSG = 1366;
        public const int COIL_TYPE_SCALE = 1368;
        public const int COIL_TYPE_PULSE_FLOW = 1369;
        public const int COIL_TYPE_FLOW_IN = 1370;
        public const int COIL_TYPE_DJOG = 1371;
        public const int COIL_TYPE_JOGCTRL = 1372;
        public const int COIL_TYPE_NEW_PIDA = 1375;
        public const int COIL_TYPE_NEW_PIDD = 1378;
        public const int COIL_TYPE_MOVC = 1382;
        public const int COIL_NEW_PID = 1459;
        public const int COIL_TYPE_RAMPL = 1600;
        public const int COIL_TYPE_USER_MACRO = 1500;
        public const int COIL_TYPE_MACRO = 1050;
        public const int COIL_TYPE_CMACRO = 1261;
        public const int COIL_TYPE_APP_CHANGE = 1383;
        public const int COIL_TYPE_CHECK_STATUS = 1384;
    }
}
