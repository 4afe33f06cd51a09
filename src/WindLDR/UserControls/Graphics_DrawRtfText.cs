using System.Drawing;
using System.Windows.Forms;

namespace WindLDR.UserControls
{
    /// <summary>
    /// Draws rich text (RTF) on a Graphics: the text is read with a rich text box and drawn with
    /// its first font and colour, wrapped in the layout rectangle.
    /// </summary>
    public static class Graphics_DrawRtfText
    {
        private static Color backColor = Color.White;

        /// <summary>
        /// Sets the colour of the surface the text is drawn on; text of that colour is drawn black
        /// so it stays readable.
        /// </summary>
        public static void SetBackColor(Color color)
        {
            backColor = color;
        }

        /// <summary>
        /// Draws the text of an RTF string in a rectangle.
        /// </summary>
        public static void DrawRtfText(Graphics graphics, string rtf, Rectangle layoutRectangle)
        {
            using (RichTextBox richTextBox = new RichTextBox())
            {
                richTextBox.Rtf = rtf;
                if (richTextBox.TextLength == 0)
                {
                    return;
                }
                richTextBox.Select(0, 1);
                Font font = richTextBox.SelectionFont ?? richTextBox.Font;
                Color color = richTextBox.SelectionColor;
                if (color.IsEmpty || color.ToArgb() == backColor.ToArgb())
                {
                    color = Color.Black;
                }
                using (Brush brush = new SolidBrush(color))
                using (StringFormat format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter })
                {
                    graphics.DrawString(richTextBox.Text, font, brush, layoutRectangle, format);
                }
            }
        }
    }
}
