/*
 * Holds one on/off flag per device area for tag names: inputs, outputs, link registers, internal
 * relays, shift registers, three timer values, three counter values, data registers and an
 * undefined group. All thirteen flags start true, so a new instance selects every area. Each
 * property only stores and returns its field, and nothing here reads the flags.
 */
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.PrintManagement
{
    public class TagNamePrintSettings:ITagNamePrintSettings
    {
        /// <summary>
        /// Each flag is independent; clearing one does not affect any other.
        /// </summary>
        bool input = true;
        bool output = true;
        bool linkRegister = true;
        bool internalRelay = true;
        bool shiftRegister = true;
        /// <summary>
        /// Timers have three separate flags, for contact, preset and current, so a caller can keep
        /// a timer's contact while leaving out its preset and current values.
        /// </summary>
        bool timerContact = true;
        bool timerPreset = true;
        bool timerCurrent = true;
        /// <summary>
        /// Counters are split three ways like timers, and each part is switched on its own.
        /// </summary>
        bool counterContact = true;
        bool counterPreset = true;
        bool counterCurrent = true;
        /// <summary>
        /// DataRegister is a single flag and is not split into parts like timers and counters.
        /// </summary>
        bool dataRegister = true;
        /// <summary>
        /// Undefined is a thirteenth group next to the named areas and also starts true.
        /// </summary>
        bool undefined = true;
        public bool Input
        {
            get
            {
                return input;
            }
            set
            {
                input = value;
            }
        }
        public bool Output
        {
            get
            {
                return output;
            }
            set
            {
                output = value;
            }
        }
        public bool LinkRegister
        {
            get
            {
                return linkRegister;
            }
            set
            {
                linkRegister = value;
            }
        }
        public bool InternalRelay
        {
            get
            {
                return internalRelay;
            }
            set
            {
                internalRelay = value;
            }
        }
        public bool ShiftRegister
        {
            get
            {
                return shiftRegister;
            }
            set
            {
                shiftRegister = value;
            }
        }
        public bool TimerContact
        {
            get
            {
                return timerContact;
            }
            set
            {
                timerContact = value;
            }
        }
        public bool TimerPreset
        {
            get
            {
                return timerPreset;
            }
            set
            {
                timerPreset = value;
            }
        }
        public bool TimerCurrent
        {
            get
            {
                return timerCurrent;
            }
            set
            {
                timerCurrent = value;
            }
        }
        public bool CounterContact
        {
            get
            {
                return counterContact;
            }
            set
            {
                counterContact = value;
            }
        }
        public bool CounterPreset
        {
            get
            {
                return counterPreset;
            }
            set
            {
                counterPreset = value;
            }
        }
        public bool CounterCurrent
        {
            get
            {
                return counterCurrent;
            }
            set
            {
                counterCurrent = value;
            }
        }
        public bool DataRegister
        {
            get
            {
                return dataRegister;
            }
            set
            {
                dataRegister = value;
            }
        }
        public bool Undefined
        {
            get
            {
                return undefined;
            }
            set
            {
                undefined = value;
            }
        }
    }
}
