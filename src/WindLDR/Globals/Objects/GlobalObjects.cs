/*
 * Holds application-wide settings and handles as static fields behind get/set properties, so all
 * callers read and change one shared copy without needing an instance. It covers communication
 * settings, display choices such as decimal or hexadecimal operand values and colors, telephony
 * handles for a modem line and call, force support state, the file encoding and a lock object. The
 * properties only store and return values, with no checks or required order of writes. A read
 * before any write gives the field's initializer, or the type's default where there is none.
 */
using System.Drawing;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.TAPI2Wrapper;
using System.Text;

namespace WindLDR.Globals.Objects {
    /// <summary>
    /// The class is not static, so it can be instantiated, but every member is static and an
    /// instance carries no state of its own.
    /// </summary>
    public class GlobalObjects {
        private static CommunicationSettings communicationSettings;
        private static bool drawAll = true;
        private static bool isOperandValuesInDec = true; //Whether to display operand values in decimal or hexadecimal values
        private static bool isModbusHexChecked = false;  //Whether Modbus type value is hexadecimal
        /// <summary>
        /// These three telephony references stay null until a caller assigns them.
        /// </summary>
        private static Tapi tapiManager;
        private static TapiLine modemLine;
        private static TapiCall modemCall;
        private static bool isForceSupported = false;
        /// <summary>
        /// '\0' means no force status has been stored yet.
        /// </summary>
        private static char forceStatus = '\0';
        private static Color backgroundColor;
        private static Color textColor;
        /// <summary>
        /// UTF-8 is used until a caller assigns another encoding.
        /// </summary>
        private static Encoding fileEncoding = Encoding.UTF8;
        private static string mainFormName = string.Empty;
        /// <summary>
        /// Created once when the type initializes and exposed only through a getter, so every lock
        /// on SyncObjTCPServerThread uses the same monitor.
        /// </summary>
        private static object syncObjTCPServerThread = new object();


        public static CommunicationSettings CommSettings {
            get => communicationSettings;
            set => communicationSettings = value;
        }

        public static bool DrawAll {
            get => drawAll;
            set => drawAll = value;
        }

        public static bool IsOperandValuesInDec {
            get => isOperandValuesInDec;
            set => isOperandValuesInDec = value;
        }

        public static bool IsModbusHexChecked {
            get => isModbusHexChecked;
            set => isModbusHexChecked = value;
        }


        public static Tapi TapiManager {
            get => tapiManager;
            set => tapiManager = value;
        }

        public static TapiLine ModemLine {
            get => modemLine;
            set => modemLine = value;
        }

        public static TapiCall ModemCall {
            get => modemCall;
            set => modemCall = value;
        }

        public static char ForceStatus {
            get { return forceStatus; }
            set { forceStatus = value; }
        }

        public static bool IsForceSupported {
            get { return isForceSupported; }
            set { isForceSupported = value; }
        }

        public static Color BackgroundColor {
            get => backgroundColor;
            set => backgroundColor = value;
        }

        public static Color TextColor {
            get => textColor;
            set => textColor = value;
        }

        public static Encoding FileEncoding {
            get => fileEncoding;
            set => fileEncoding = value;
        }

        public static string MainFormName {
            get => mainFormName;
            set => mainFormName = value;
        }

        public static object SyncObjTCPServerThread {
            get {
                return syncObjTCPServerThread;
            }
        }

        /// <summary>
        /// A public field rather than a property, so callers write it directly; it is false until
        /// set.
        /// </summary>
        public static bool TwoPhaseHSCx6Mode = false;
    }
}
