using System.Windows.Forms;
using WindLDR.PLCCommunication;
using DevComponents.DotNetBar;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;


namespace WindLDR.DialogManager
{
    /// <summary>
    /// Button class with email recipient property
    /// </summary>
    public class ButtonItemEmailRecipient : ButtonItem
    {
        #region Properties
        /// <summary>
        /// Null until the caller assigns a recipient; all three constructors leave it unset.
        /// </summary>
        public IEmailRecipient Recipient { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ButtonItemEmailRecipient()
            : base()
        {
            // The base constructor does not set Recipient, so it is cleared here and by the other
            // constructors.
            Recipient = null;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sItemName">Button name</param>
        public ButtonItemEmailRecipient(string sItemName)
            : base(sItemName)
        {
            Recipient = null;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sItemName">Button name</param>
        /// <param name="ItemText">Button text</param>
        public ButtonItemEmailRecipient(string sItemName,string ItemText)
            : base(sItemName,ItemText)
        {
            Recipient = null;
        }
        #endregion

    }
}
