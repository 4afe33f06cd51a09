/*
 * Holds mutable integer values that are stored as given, with no checks; four of them start at
 * fixed defaults and the rest start at zero.
 */
namespace DialogManager.UserControls
{
    public class ARAMPPreviewData
    {
        private int steadyPulsFreq = 100;
        public int CurrentStepNumber { get; set; }
        public int PreviousControlDirection { get; set; }
        public int SteadyPulsFreq { get => steadyPulsFreq; set => steadyPulsFreq = value; }

        private int freqChangeTime = 100;
        public int FreqChangeTime { get => freqChangeTime; set => freqChangeTime = value; }

        private int controlDirection;
        public int ControlDirection { get => controlDirection; set => controlDirection = value; }

        private int acceDecControl;
        public int AcceDecControl { get => acceDecControl; set => acceDecControl = value; }

        /// <summary>
        /// Starts at 1, so a new instance reports a next step of 1 while CurrentStepNumber is still
        /// 0, and nothing here keeps the two in step.
        /// </summary>
        private int nextStepNo = 1;
        public int NextStepNo { get => nextStepNo; set => nextStepNo = value; }

        private int presetValue = 100000000;
        public int PresetValue { get => presetValue; set => presetValue = value; }

    }
}
