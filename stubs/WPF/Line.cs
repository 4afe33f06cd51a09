// Stand-in for the WPF line shape (System.Windows.Shapes.Line of PresentationFramework, which Mono does not
// have). 003 ARAMPPreviewChart uses it only as a segment: it sets and reads the two end points X1, Y1 and
// X2, Y2 to intersect preview lines; nothing is drawn with it.
namespace System.Windows.Shapes
{
    /// <summary>
    /// A straight segment from (X1, Y1) to (X2, Y2).
    /// </summary>
    public class Line
    {
        public double X1 { get; set; }

        public double Y1 { get; set; }

        public double X2 { get; set; }

        public double Y2 { get; set; }
    }
}
