using System;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// 메뉴에서 발생한 General Error를 나타냄
    /// </summary>
    public class GeneralError
    {
        private bool m_bPowerDown;
        private bool m_bWatchDog;
        private bool userExecutionError;


        /// <summary>
        /// MonitotSimulationGeneralError를 생성한다.
        /// </summary>
        public GeneralError()
        {
            m_bPowerDown = false;
            m_bWatchDog = false;
        }

        /// <summary>
        /// MonitorSimulationGeneralError 객체를 초기값으로 만든다.
        /// </summary>
        public void Initialize()
        {
            m_bPowerDown = false;
            m_bWatchDog = false;
            userExecutionError = false;
        }

        /// <summary>
        /// PowerDown Error를 설정한다
        /// </summary>
        public void SetPowerFailure()
        {
            m_bPowerDown = true;
        }

        /// <summary>
        /// PowerDown Error를 리셋한다
        /// </summary>
        public void ResetPowerFailure()
        {
            m_bPowerDown = false;
        }

        /// <summary>
        /// Watchdog Timer Error를 설정한다
        /// </summary>
        public void SetWatchDogError()
        {
            m_bWatchDog = true;
        }

        /// <summary>
        /// Watchdog Timer Error를 리셋한다
        /// </summary>
        public void ResetWatchDogError()
        {
            m_bWatchDog = false;
        }

        /// <summary>
        /// 현재 Watchdog Timer의 상태를 리턴한다
        /// </summary>
        /// <returns>Watchdog Timer Error</returns>
        public bool GetWatchDogStatus()
        {
            return m_bWatchDog;
        }

        /// <summary>
        /// User Execution Error를 설정한다.
        /// </summary>
        public void SetUserExecutionError()
        {
            userExecutionError = true;
        }

        /// <summary>
        /// User Execution Error를 리셋한다
        /// </summary>
        public void ResetUserExecutionError()
        {
            userExecutionError = false;
        }

        /// <summary>
        /// MonitorSimulationGeneralError의 데이터를 모아 Binary 값으로 변환한다.
        /// </summary>
        public UInt16 GetBinaryData()
        {
            UInt16 retBinary = 0;

            //PowerDown이 설정되어 있으면, GeneralError에 PowerDown을 나타냄
            if (m_bPowerDown)
            {
                retBinary |= 0x0001;
            }

            //WatchdogTimer이 설정되어 있으면, GeneralError에 WatchdogTimerError을 나타냄
            if (m_bWatchDog)
            {
                retBinary |= 0x0002;
            }

            if (userExecutionError)
            {
                retBinary |= 0x2000;
            }

            return retBinary;
        }

    }
}
