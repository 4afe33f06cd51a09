/*
 * Exception carrying a script status code; SimScript catches it and writes StatusCode to the
 * script's D1 operand.
 */
using System;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    #region SimScriptException

    public class SimScriptException : System.SystemException
    {

        #region member variables
        /// <summary>
        /// Stays Normal until the thrower sets StatusCode.
        /// </summary>
        private ScriptStatusCode statusCode = ScriptStatusCode.Normal;
        #endregion


        #region properties
        public ScriptStatusCode StatusCode
        {
            get
            {
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }
        #endregion

        #region enum proto type
        /// <summary>
        /// These numeric values are what reach D1; an unknown script ID, for example, stores 2.
        /// </summary>
        public enum ScriptStatusCode
        {
            Normal = 0,
            CalculationError = 1,
            ScriptIDError = 2,
            DeviceAccessError = 3
        }

        #endregion

        #region constructor

        public SimScriptException()
        {
        }

        #endregion

    }

    #endregion
}
