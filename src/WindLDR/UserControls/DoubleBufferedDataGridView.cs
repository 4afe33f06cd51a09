using System.Windows.Forms;

namespace WindLDR.UserControls
{
    /// <summary>
    /// A grid painted through an off-screen buffer, so a grid whose cells are refreshed many times a
    /// second (the batch monitor) does not flicker.
    /// </summary>
    public class DoubleBufferedDataGridView : DataGridView
    {
        public DoubleBufferedDataGridView()
        {
            this.DoubleBuffered = true;
        }
    }
}
