using System;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Object representation of Header and Footer settings
    /// </summary>
    public interface IHeaderAndFooterSettings
    {
        string Header { get; set; }
        /// <summary>
        /// Nullable, so null means no alignment has been chosen.
        /// </summary>
        Nullable<bool> HeaderAlignment { get; set; }
        string Footer { get; set; }
        /// <summary>
        /// Nullable, so null means no alignment has been chosen.
        /// </summary>
        Nullable<bool> FooterAlignment { get; set; }
    }
}
