namespace WindLDR.GlobalPropertySheetManager.Interfaces
{
    /// <summary>
    /// Steps by which a property sheet builds the rows of its property grid item.
    /// </summary>
    public interface IPropertySheet
    {
        void InitPropertySheetGroupDisplayData();

        void SetPropertyCount();

        void CreateProperties();

        void SetPropertyDefValuesAndControls();

        void InitializeDisplayProperties();
    }
}
