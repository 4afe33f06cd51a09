using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Print options for the cross-reference list.
    /// </summary>
    public interface ICrossReferenceSettings
    {
        /// <summary>
        /// Gets/sets cross reference option selected.
        /// </summary>
        CrossReferenceOptions CrossReferenceOptionSelected { get; set; }

        /// <summary>
        /// If true then the address labelling will be done individually. 
        /// Otherwise it will be grouped together for devices with same name, but different addresses.
        /// </summary>
        bool PrintLabelForEachItem { get; set; }
    }
}
