/*
 * Stores the cross-reference print choices: one option picked from the CrossReferenceOptions enum
 * and a flag that starts true.
 */
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PrintManagement
{
    public class CrossReferenceSettings : ICrossReferenceSettings
    {
        /// <summary>
        /// Not initialized, so it starts at the enum's zero value until a caller sets it.
        /// </summary>
        CrossReferenceOptions crossReferenceOptionSelected;
        bool printLabelForEachItem = true;

        #region ICrossReferenceSettings Members

        public Globals.Enums.CrossReferenceOptions CrossReferenceOptionSelected
        {
            get
            {
                return crossReferenceOptionSelected;
            }
            set
            {
                crossReferenceOptionSelected = value;
            }
        }

        /// <summary>
        /// The setter accepts any value; nothing here ties this flag to the selected option.
        /// </summary>
        public bool PrintLabelForEachItem
        {
            get
            {
                return printLabelForEachItem;
            }
            set
            {
                printLabelForEachItem = value;
            }
        }

        #endregion
    }
}
