namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Interface that has person information properties
    /// </summary>
    public interface IPersonInfo
    {
        /// <summary>
        /// Free-text contact fields, written out as entered.
        /// </summary>
        string Company { get; set; }
        string Address{ get; set; }
        string Department { get; set; }
        string Name { get; set; }
        string Phone { get; set; }
        string Fax { get; set; }
    }
}
