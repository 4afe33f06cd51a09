namespace Globals.FBD
{
    /// <summary>
    /// Fixed sizes of the FBD drawing, in pixels.
    /// </summary>
    public static class ScreenConstants
    {
        /// <summary>
        /// Length of a connector stub outside the block body.
        /// </summary>
        public const int BlockOffset = 10;

        /// <summary>
        /// Smallest grid step used to place a block body below its start position.
        /// </summary>
        public const int DefaultGridUnit = 5;

        /// <summary>
        /// Width of a function block body.
        /// </summary>
        public const int FunctionalBlockWidth = 40;

        /// <summary>
        /// Height of a function block body.
        /// </summary>
        public const int FunctionBlockHeight = 40;

        /// <summary>
        /// Width of the pen a block is drawn with.
        /// </summary>
        public const float PenWidth = 1.0f;
    }
}
