using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR
{
    /// <summary>
    /// The main window of the program.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the MainForm class.
        /// </summary>
        public MainForm()
        {
            Name = "MainForm";
            ClientSize = new Size(1024, 700);
            IsMdiContainer = true;
            MultiLanguage.Default.UpdateStrings(this);
        }
    }
}
