namespace WindLDR.LadderCompiler
{
    /// <summary>
    /// Coil types (instruction ids) the compiler names. The ids stand in the order in which the
    /// compiler's case lists give them among the numbered coil types; where the lists leave only one
    /// free id between two numbered neighbours it is that id (NDATASET, XYFS, SD_READ, DCMP to
    /// WIFM, ZRN to PIDST with STPA after RUNA), USER_MACRO is the instruction the compiler asks the
    /// PLC about before it checks user-defined macros (1500), and the others take the next free ids
    /// in that order. RUNG_TABLE_NO_MATCH is what GetSpecialCoilTypeCode returns for an
    /// instruction that is not a basic one.
    /// </summary>
    public static class EnumRungConstants
    {
        public const int RUNG_TABLE_NO_MATCH = 1000;

        public const int COIL_TYPE_RENEW = 1073;
        public const int COIL_TYPE_RESTART = 1074;
        public const int COIL_TYPE_TXD = 1075;
        public const int COIL_TYPE_RXD = 1076;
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
        public const int COIL_TYPE_eTXD = 1353;
        public const int COIL_TYPE_eRXD = 1354;
        public const int COIL_LOG_T = 1363;
        public const int COIL_LOG_E = 1364;
        public const int COIL_TYPE_YEARLYTIMER = 1365;
        public const int COIL_TYPE_WEEKLYTIMER = 1366;
        public const int COIL_TYPE_ARAMP = 1367;
        public const int COIL_MSG = 1368;
        public const int COIL_TYPE_SCALE = 1369;
        public const int COIL_TYPE_PULSE_FLOW = 1370;
        public const int COIL_TYPE_FLOW_IN = 1371;
        public const int COIL_TYPE_DJOG = 1372;
        public const int COIL_TYPE_JOGCTRL = 1373;
        public const int COIL_TYPE_NEW_PIDA = 1374;
        public const int COIL_TYPE_NEW_PIDD = 1376;
        public const int COIL_TYPE_MOVC = 1377;
        public const int COIL_NEW_PID = 1378;
        public const int COIL_TYPE_RAMPL = 1379;
        public const int COIL_TYPE_USER_MACRO = 1500;
        public const int COIL_TYPE_MACRO = 1380;
        public const int COIL_TYPE_CMACRO = 1381;
        public const int COIL_TYPE_APP_CHANGE = 1382;
        public const int COIL_TYPE_CHECK_STATUS = 1383;
    }
}
