// Stands in for the SuperGrid control (commercial grid library): its look-only style classes.
using System.Drawing;

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    /// <summary>
    /// Text and image placement in a cell.
    /// </summary>
    public enum Alignment
    {
        NotSet,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    /// <summary>
    /// Colours of a gradient blend.
    /// </summary>
    public class BackColorBlend
    {
        public Color[] Colors { get; set; }

        public float[] Positions { get; set; }
    }

    /// <summary>
    /// A cell or panel background: one colour, two colours or a blend.
    /// </summary>
    public class Background
    {
        public Background()
        {
        }

        public Background(Color color1) : this(color1, color1)
        {
        }

        public Background(Color color1, Color color2)
        {
            Color1 = color1;
            Color2 = color2;
        }

        public Color Color1 { get; set; }

        public Color Color2 { get; set; }

        public BackColorBlend BackColorBlend { get; set; }

        /// <summary>
        /// The colour the grid paints with (the first set colour).
        /// </summary>
        internal Color PaintColor
        {
            get
            {
                if (!Color1.IsEmpty)
                {
                    return Color1;
                }
                if (BackColorBlend != null && BackColorBlend.Colors != null && BackColorBlend.Colors.Length > 0)
                {
                    return BackColorBlend.Colors[0];
                }
                return Color2;
            }
        }
    }

    /// <summary>
    /// Look of a cell.
    /// </summary>
    public class CellVisualStyle
    {
        private Background background = new Background();

        /// <summary>The background; never null, so its colours can be set in place.</summary>
        public Background Background
        {
            get { return background; }
            set { background = value ?? new Background(); }
        }

        public Alignment Alignment { get; set; }

        public Font Font { get; set; }

        public Color TextColor { get; set; }
    }

    /// <summary>
    /// Look of a column header.
    /// </summary>
    public class ColumnHeaderVisualStyle : CellVisualStyle
    {
    }

    /// <summary>
    /// Look of the grid panel.
    /// </summary>
    public class GridPanelVisualStyle
    {
        private Background background = new Background();

        public Background Background
        {
            get { return background; }
            set { background = value ?? new Background(); }
        }
    }

    /// <summary>
    /// The cell styles of a cell or column.
    /// </summary>
    public class CellVisualStyles
    {
        private CellVisualStyle defaultStyle = new CellVisualStyle();

        public CellVisualStyle Default
        {
            get { return defaultStyle; }
            set { defaultStyle = value ?? new CellVisualStyle(); }
        }
    }

    /// <summary>
    /// The header styles of a column.
    /// </summary>
    public class ColumnHeaderVisualStyles
    {
        private ColumnHeaderVisualStyle defaultStyle = new ColumnHeaderVisualStyle();

        public ColumnHeaderVisualStyle Default
        {
            get { return defaultStyle; }
            set { defaultStyle = value ?? new ColumnHeaderVisualStyle(); }
        }
    }

    /// <summary>
    /// The grid-wide default styles.
    /// </summary>
    public class DefaultVisualStyles
    {
        private GridPanelVisualStyle gridPanelStyle = new GridPanelVisualStyle();

        public GridPanelVisualStyle GridPanelStyle
        {
            get { return gridPanelStyle; }
            set { gridPanelStyle = value ?? new GridPanelVisualStyle(); }
        }
    }
}
