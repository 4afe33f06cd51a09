using System.Drawing;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// One bookmark of a program: its number, comment and the rung and ladder line it marks.
    /// </summary>
    public class BookmarkData
    {
        public uint BookmarkIndex { get; set; }

        public string Comment { get; set; }

        public bool IsUsed { get; set; }

        public uint RungNumber { get; set; }

        public uint LineNumber { get; set; }

        /// <summary>
        /// The cell of the bookmark marker in its rung: column 0 of the marked ladder line.
        /// </summary>
        public Point XYPosition
        {
            get { return new Point(0, (int)this.LineNumber); }
        }
    }
}
