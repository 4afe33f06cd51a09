/*
 * Declares three private nested enums for the dialog form's operation mode, output limit and
 * linear conversion settings.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using Globals;
using Common;
using CommonInterfaces;
using Serialization;
using DevComponents.Editors;
using DevComponents.DotNetBar.Rendering;
namespace WindLDR.DialogManager
{
    public partial class PIDSTDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Members take implicit values from zero in order, so PID_ACTION is 0 and EX_AT_ACTOIN is
        /// 4.
        /// </summary>
        enum OperationMode 
        {
            PID_ACTION,
            ST_AT_PID_ACTION,
            ST_AT_ACTION,
            EX_AT_PID_ACTION,
            EX_AT_ACTOIN
        };

       
        /// <summary>
        /// DISABLE is 0, ENABLE is 1 and ENABLE_PERCENTAGE is 2.
        /// </summary>
        enum OutputLimit 
        {
            DISABLE,
            ENABLE,
            ENABLE_PERCENTAGE
        };

        enum LinearConversion 
        {
            DISABLE,
            ENABLE,
        };

	}
}
