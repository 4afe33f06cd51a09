namespace CrossReference.Controls
{
    /// <summary>
    /// Which program shows the cross-reference header; from the ladder editor the program-file
    /// row is hidden.
    /// </summary>
    public enum HeaderDisplay
    {
        FromLDR
    }
}
