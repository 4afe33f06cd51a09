/*
 * Declares two internal delegate types, each taking a sender and KeyEventArgs.
 */
using System.Windows.Forms;


namespace WindLDR.DialogManager
{
    internal delegate void btnOKClickDelegate(object sender, System.Windows.Forms.KeyEventArgs e);

    internal delegate void btnOKClickDelegateForFT1A(object sender, System.Windows.Forms.KeyEventArgs e);
}
