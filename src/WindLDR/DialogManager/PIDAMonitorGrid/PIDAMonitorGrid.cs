namespace WindLDR.DialogManager.PIDAMonitorGrid
{
    /// <summary>
    /// Rows of the PID monitor grid (functionTableGrid) whose values are plotted; each value is the
    /// zero-based row index the rows are added in. Kept apart from the grid's own GridRow class; the
    /// monitor part that plots names it through a using alias.
    /// </summary>
    public enum GridRow
    {
        PV = 0,
        OUTPUT_MV = 1,
        ALARM1_VALUE_HIGH = 3,
        ALARM1_VALUE_Low = 4,
        SP = 7
    }

    /// <summary>
    /// Columns of the PID monitor grids; READ is the "Current Value" column that holds the value read
    /// from the PLC.
    /// </summary>
    public enum GridColumn
    {
        READ = 3
    }
}
