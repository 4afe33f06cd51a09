/*
 * Compares two ListViewItem rows by the number in their first subitem, parsed as a decimal. Text
 * that fails to parse, or a missing subitem, counts as 0, so such rows sort together with a
 * literal zero.
 */
using System;
using System.Windows.Forms;

namespace WindLDR.ScriptManager.Dialogs
{
    class PointsComparer : System.Collections.IComparer
    {
        private const int pointsColumnIndex = 0;

        public int Compare(Object x, Object y)
        {
            ListViewItem listItem1 = (ListViewItem)x;
            ListViewItem listItem2 = (ListViewItem)y;

            decimal xItemValue;

            try
            {
                // decimal.Parse uses the current culture, so the decimal and group separators
                // depend on the machine's settings.
                xItemValue = decimal.Parse(listItem1.SubItems[pointsColumnIndex].Text);
            }
            catch (Exception)
            {
                xItemValue = 0;
            }

            decimal yItemValue;

            try
            {
                yItemValue = decimal.Parse(listItem2.SubItems[pointsColumnIndex].Text);
            }
            catch (Exception)
            {
                yItemValue = 0;
            }

            return decimal.Compare(xItemValue, yItemValue);
        }
    }
}
