namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Temperature unit of a temperature input: the index of the unit choice in the module
    /// dialogs (Celsius first).
    /// </summary>
    public enum DegreeType
    {
        Celsius,
        Fahrenheit
    }
}
