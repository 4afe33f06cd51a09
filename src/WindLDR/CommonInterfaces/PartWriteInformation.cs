using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// What a partial program download writes: the loading mode, the byte ranges of the program area
    /// to load or move, and which of the timer, counter and label sections go with it.
    /// </summary>
    public class PartWriteInformation
    {
        public PartialDownloadLoadingMode LoadingMode { get; set; }

        public int StartOffset { get; set; }

        public int LoadingSize { get; set; }

        public int OriginalOffset { get; set; }

        public int NewOffset { get; set; }

        public int MovingSize { get; set; }

        public bool IsTimerSet { get; set; }

        public bool IsCounterSet { get; set; }

        public bool IsLabelSet { get; set; }
    }
}
