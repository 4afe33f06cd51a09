namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface that has connection information properties to Cloud Production System
	/// </summary>
    public interface IPersonInfoCPS
    {
        /// <summary>
        /// Mirrors IPersonInfo, but each member is a flag choosing whether that field is used.
        /// </summary>
        bool Company { get; set; }
		bool Address { get; set; }
		bool Department { get; set; }
		bool Name { get; set; }
		bool Phone { get; set; }
		bool Fax { get; set; }
    }
}
