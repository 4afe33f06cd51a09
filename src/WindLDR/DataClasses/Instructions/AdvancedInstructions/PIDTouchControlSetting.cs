/*
 * Holds the control-side tuning values of a PID instruction as plain mutable fields: mode, action,
 * set point, proportional band, integral and derivative times, derivative gain, anti-reset windup,
 * atsBias and a decimal flag. The parameterless constructor picks its defaults from the PLC type
 * reported by the shared PLC-type service. The copy constructor and DeepClone both return an
 * independent instance, since every field is a value type.
 */
using System;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Because the class is [Serializable], field-based serializers store these private fields
    /// directly, so renaming or retyping one changes the stored form.
    /// </summary>
    [Serializable]
    public class PIDTouchControlSetting
    {
        /// <summary>
        /// These initializers are what an instance keeps when the copy constructor gets null,
        /// because that path never consults the PLC type.
        /// </summary>
        private int controlMode;
        private int controlAction;
        private bool isSPATBiasDecimal;
        private int setPoint = 400;
        private double proportionalBand = 10;
        private double integralTime = 20;
        private double derivativeTime = 5;
        /// <summary>
        /// derivativeGain and antiRestWindup are bytes, so they can only hold 0 to 255.
        /// </summary>
        private byte derivativeGain = 20;
        private byte antiRestWindup = 50;
        private int atsBias = 20;

        public bool IsSPATBiasDecimal
        {
            get { return isSPATBiasDecimal; }
            set { isSPATBiasDecimal = value; }
        }
        
        public int ControlMode
        {
            get { return controlMode; }
            set { controlMode = value; }
        }
        public int ControlAction
        {
            get { return controlAction; }
            set { controlAction = value; }
        }

        public int SetPoint
        {
            get { return setPoint; }
            set { setPoint = value; }
        }
        public double ProportionalBand
        {
            get { return proportionalBand; }
            set { proportionalBand = value; }
        }
        public double IntegralTime
        {
            get { return integralTime; }
            set { integralTime = value; }
        }
        public double DerivativeTime
        {
            get { return derivativeTime; }
            set { derivativeTime = value; }
        }
        public byte DerivativeGain
        {
            get { return derivativeGain; }
            set { derivativeGain = value; }
        }
        public byte AntiRestWindup
        {
            get { return antiRestWindup; }
            set { antiRestWindup = value; }
        }
        public int AtsBias
        {
            get { return atsBias; }
            set { atsBias = value; }
        }
        
        public PIDTouchControlSetting()
        {
            // The TPID_C108 branch and the other branch differ only in setPoint and atsBias:
            // 400/20 or 0/0 here, against 200/10 in the else branch.
            if (EnumSupportedPIDAName.TPID_C108 == PLCTypeDependentFunctionality.Instance.GetSupportedPIDAName())
            {
                controlMode = 0;
                controlAction = 0;
                proportionalBand = 10;
                integralTime = 20;
                derivativeTime = 5;
                derivativeGain = 20;
                antiRestWindup = 50;
                // FC6A brick CAN types take a zero set point and zero bias; the other TPID_C108
                // types take 400 and 20.
                if (!GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
                {
                    setPoint = 400;
                    atsBias = 20;
                }
                else
                {
                    setPoint = 0;
                    atsBias = 0;
                }
                IsSPATBiasDecimal = false;
            }
            else
            {
                controlMode = 0;
                controlAction = 0;
                setPoint = 200;
                proportionalBand = 10;
                integralTime = 20;
                derivativeTime = 5;
                derivativeGain = 20;
                antiRestWindup = 50;
                atsBias = 10;
                IsSPATBiasDecimal = false;
            }
        }
        /// <summary>
        /// With a null source no field is assigned, so the result carries the initializer values,
        /// such as setPoint 400, whatever the PLC type.
        /// </summary>
        public PIDTouchControlSetting(PIDTouchControlSetting iIDTouchControlSetting)
        {
            if (iIDTouchControlSetting != null)
            {
                controlMode = iIDTouchControlSetting.controlMode;
                controlAction = iIDTouchControlSetting.controlAction;
                setPoint = iIDTouchControlSetting.setPoint;
                proportionalBand = iIDTouchControlSetting.proportionalBand;
                integralTime = iIDTouchControlSetting.integralTime;
                derivativeTime = iIDTouchControlSetting.derivativeTime;
                derivativeGain = iIDTouchControlSetting.derivativeGain;
                antiRestWindup = iIDTouchControlSetting.antiRestWindup;
                atsBias = iIDTouchControlSetting.atsBias;
                this.IsSPATBiasDecimal = iIDTouchControlSetting.IsSPATBiasDecimal;
            }
        }

        /// <summary>
        /// Runs the PLC-dependent parameterless constructor first, then overwrites all ten fields,
        /// so the copy matches this instance regardless of the current PLC type.
        /// </summary>
        public PIDTouchControlSetting DeepClone()
        {
            return new PIDTouchControlSetting()
            {
                AntiRestWindup = AntiRestWindup,
                AtsBias = AtsBias,
                ControlMode = ControlMode,
                controlAction = ControlAction,
                DerivativeGain = DerivativeGain,
                DerivativeTime = DerivativeTime,
                IntegralTime = IntegralTime,
                ProportionalBand = ProportionalBand,
                SetPoint = SetPoint,
                IsSPATBiasDecimal = IsSPATBiasDecimal
            };
        }
    }
}
