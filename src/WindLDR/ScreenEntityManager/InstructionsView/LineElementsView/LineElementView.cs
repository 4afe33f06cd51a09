using WindLDR.ScreenEntityManager.InstructionsView;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{
    /// <summary>
    /// Base class for all line elements(vertical line, right and left power rail etc)
    /// </summary>
    public class LineElementView : InstructionView
    {
        /// <summary>
        /// Serial number of next continuation line of any type
        /// </summary>
        protected static int nextContinuationLineNumber;
        /// <summary>
        /// Serial number of previous continuation line of any type
        /// </summary>
        protected static int prevContinuationLineNumber;

        #region Constructor

        public LineElementView()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears both shared continuation-line counters; they are static, so the reset applies to
        /// every line element view.
        /// </summary>
        public static void ResetContinuationLineNumber()
        {
            nextContinuationLineNumber = prevContinuationLineNumber = 0;
        }

        #endregion
    }
}
