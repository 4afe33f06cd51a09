// Stands in for the SuperGrid control (commercial grid library): its option enums.
namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>How a column sizes itself.</summary>
    public enum ColumnAutoSizeMode
    {
        NotSet,
        None,
        AllCells,
        DisplayedCells,
        ColumnHeader,
        Fill
    }

    /// <summary>Whether the user can resize a column.</summary>
    public enum ColumnResizeMode
    {
        None,
        MoveFollowingElements,
        ResizeFollowingElements
    }

    /// <summary>How a column sorts.</summary>
    public enum ColumnSortMode
    {
        None,
        Single,
        Multiple
    }

    /// <summary>The sort arrow a column header shows.</summary>
    public enum SortIndicator
    {
        None,
        Ascending,
        Descending,
        Auto
    }

    /// <summary>What dragging over cells does.</summary>
    public enum CellDragBehavior
    {
        None,
        ExtendSelection
    }

    /// <summary>What dragging a column header does.</summary>
    public enum ColumnDragBehavior
    {
        None,
        Move
    }

    /// <summary>What clicking a column header does.</summary>
    public enum ColumnHeaderClickBehavior
    {
        None,
        SortAndReorder,
        Select
    }

    /// <summary>Which mouse action starts a cell edit.</summary>
    public enum MouseEditMode
    {
        None,
        SingleClick,
        DoubleClick
    }

    /// <summary>When the row header area shows.</summary>
    public enum RowHeaderVisibility
    {
        Always,
        PanelControlled,
        Never
    }
}
