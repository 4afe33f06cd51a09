/*
 * Holds the header and footer text plus one nullable alignment value for each, and only stores
 * them.
 */
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.PrintManagement
{
    public class HeaderAndFooterSettings : IHeaderAndFooterSettings
    {
        /// <summary>
        /// Text starts as an empty string rather than null, so readers need no null check unless a
        /// caller assigns null.
        /// </summary>
        string header = string.Empty;
        /// <summary>
        /// A three-state value that can be true, false or null; it starts as true for both header
        /// and footer.
        /// </summary>
        bool? headerAlignment = true;
        string footer = string.Empty;
        bool? footerAlignment = true;

        public string Header
        {
            get
            {
                return header;
            }

            set
            {
                header = value;
            }
        }
        public bool? HeaderAlignment
        {
            get
            {
                return headerAlignment;
            }

            set
            {
                headerAlignment = value;
            }
        }
        public string Footer
        {
            get
            {
                return footer;
            }

            set
            {
                footer = value;
            }
        }
        public bool? FooterAlignment
        {
            get
            {
                return footerAlignment;
            }

            set
            {
                footerAlignment = value;
            }
        }
    }
}
