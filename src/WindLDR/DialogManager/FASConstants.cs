/*
 * Shared integer constants for the function area settings screens: choice indices for input
 * functions, communication modes and edge detection, zero-based port indices, port counts and
 * high-speed-counter parameter sizes. As public const fields, their values are compiled into each
 * caller, so changing one means rebuilding those callers.
 */
namespace WindLDR.DialogManager
{
    /// <summary>
    /// This class contains all the constants that are used across FAS files.
    /// </summary>
    public static class FASConstants
    {
        /// <summary>
        /// Input function indices run from 0 to 4. RESET_INPUT_INDEX also uses 0, so the two cannot
        /// both be case labels in one switch.
        /// </summary>
        public const int NORMAL_INPUT_INDEX = 0;
        public const int HIGH_SPEED_COUNTER_INDEX = 1;
        public const int CATCH_INPUT_INDEX = 2;
        public const int INTERRUPT_INPUT_INDEX = 3;
        public const int FREQUENCY_MEASUREMENT_INDEX = 4;
        public const int RESET_INPUT_INDEX = 0;
        public const int LIST_HSC_PARAM_CAPACITY = 4;
        public const int LIST_HSC_PARAM_CAPACITY_FT1A = 6;
        public const int LIST_HSC_PARAM_BYTE_ARR_SIZE = 12;

        /// <summary>
        /// Values 0 to 10 follow the declaration order of EnumCommunicationPortComboItems below, so
        /// casting that enum to int gives the matching constant; for example, MODBUS_TCP_SLAVE is
        /// 10 both ways.
        /// </summary>
        public const int MAINTENANCE = 0;
        public const int USER = 1;
        public const int MODEM = 2;
        public const int DATALINK_MASTER = 3;
        public const int DATALINK_SLAVE = 4;
        public const int MODBUS_ASCII_SLAVE = 5;
        public const int MODBUS_RTU_SLAVE = 6;
        public const int MODBUS_ASCII_MASTER = 7;
        public const int MODBUS_RTU_MASTER = 8;
        public const int MODBUS_TCP_MASTER = 9;
        public const int MODBUS_TCP_SLAVE = 10;

        /// <summary>
        /// Port indices are zero-based, with PORTn equal to n - 1, so PORT33 is 32.
        /// </summary>
        public const int PORT1 = 0;
        public const int PORT2 = 1;
        public const int PORT3 = 2;
        public const int PORT4 = 3;
        public const int PORT5 = 4;
        public const int PORT6 = 5;
        public const int PORT7 = 6;
        public const int PORT8 = 7;
        public const int PORT9 = 8;
        public const int PORT10 = 9;
        public const int PORT33 = 32;

        public const int FROM_LOWER_WORD = 0;
        public const int FROM_UPPER_WORD = 1;
        public const int NO_OF_PORTS_BRICK =5;
        public const int NO_OF_PORTS_BRICK_FC6A = 9;
        public const int NO_OF_PORTS_BRICK_FC6B = 7;
        public const int NO_OF_PORTS_BOOK = 7;

        public const int RisingEdgeDetectionIndex = 0;
        public const int FallingEdgeDetectionIndex = 1;
        public const int BothEdgeDetectionIndex = 2;

        public enum EnumCommunicationPortComboItems { MAINTENANCE, USER, MODEM, DATALINK_MASTER, DATALINK_SLAVE, 
            MODBUS_ASCII_SLAVE, MODBUS_RTU_SLAVE, MODBUS_ASCII_MASTER, MODBUS_RTU_MASTER,MODBUS_TCP_MASTER,MODBUS_TCP_SLAVE };
    }
}
