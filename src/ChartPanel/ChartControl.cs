/*
 * Draws a line chart of a two-column DataTable inside a WinForms control, with column 0 as x and
 * column 1 as y. Each paint first widens the left margin to fit the y-axis labels, then fills the
 * background and border, draws both axes with their minimum and maximum labels, and finally maps
 * every row to a pixel point and joins the points with a blue polyline. Minimum and maximum values
 * are not cached: every read of them scans all rows again, so painting stays in step with the
 * current table contents.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ChartPanel
{
    public class ChartControl : UserControl
    {
        private DataTable xyList;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Margins around the plot area: xAxisPadding1 is the left margin, xAxisPadding2 the right,
        /// yAxisPadding1 the bottom and yAxisPadding2 the top. xAxisPadding1 is overwritten on
        /// every paint.
        /// </summary>
        float xAxisPadding1 = 30, xAxisPadding2 = 10;
        float yAxisPadding1 = 20, yAxisPadding2 = 10;

        public ChartControl(Size chartSize, DataTable xyList)
        {
            Size = chartSize;
            XYList = xyList;
        }

        private DataTable XYList
        {
            get { return xyList; }
            set { xyList = value; }
        }

        #region Create_XY_points_from_XYList_Table
        float chartX1 { get { return xAxisPadding1; } }
        float chartX2 { get { return ClientRectangle.Width - xAxisPadding2; } }
        /// <summary>
        /// Screen y grows downward, so chartY1 is the bottom edge of the plot area and chartY2 the
        /// top.
        /// </summary>
        float chartY1 { get { return ClientRectangle.Height - yAxisPadding1; } }
        float chartY2 { get { return yAxisPadding2; } }
        SizeF chartClientSize { get
            {
                Size size = ClientSize;
                float width = size.Width - xAxisPadding1 - xAxisPadding2;
                float height = size.Height - yAxisPadding1 - yAxisPadding2;
                return new SizeF(width, height);
            }
        }
        float chartWidth { get { return chartClientSize.Width; } }
        float chartHeight { get { return chartClientSize.Height; } }
        float xMinimum { get { return minmax(0, -1); } }
        /// <summary>
        /// Rounds the axis end up to the next multiple of 100 strictly above the data maximum, e.g.
        /// 250 gives 300 and 300 gives 400. The minimum stays unrounded, so max minus min is always
        /// positive, even for an empty table where both scans return 0 and the maximum becomes 100.
        /// </summary>
        float xMaximum { get { return (float)(System.Math.Truncate(minmax(0, 1) / 100) + 1) * 100; } }
        float yMinimum { get { return minmax(1, -1); } }
        float yMaximum { get { return (float)(System.Math.Truncate(minmax(1, 1) / 100) + 1) * 100; } }
        #endregion
        /// <summary>
        /// searchMode -1 returns the minimum and any other value returns the maximum. The first row
        /// seeds the result, and an empty table returns 0. The cast unboxes the cell, so it must
        /// hold a float or an InvalidCastException is thrown.
        /// </summary>
        float minmax(int columnIndex, int searchMode)
        {
            float value = 0;
            bool firstRecord = true;
            foreach (DataRow row in XYList.Rows)
            {
                float cellValue = (float)row[columnIndex];
                if (firstRecord)
                {
                    firstRecord = false;
                    value = cellValue;
                }
                else
                {
                    if (searchMode == -1) // Look at the minimum
                    {
                        if (cellValue < value)
                            value = cellValue;
                    }
                    else // Look at the maximum
                    {
                        if (cellValue > value)
                            value = cellValue;
                    }
                }
            }
            return value;
        }
        void setXAxisPadding1(PaintEventArgs e)
        {// This goal is to show chart compactly
            using (Font font = new Font(FontFamily.GenericSerif, 8))
            {
                SizeF yMinSize = e.Graphics.MeasureString(yMinimum.ToString(), font);
                SizeF yMaxSize = e.Graphics.MeasureString(yMaximum.ToString(), font);
                float width = 0;
                if (yMinSize.Width > yMaxSize.Width)
                    width = yMinSize.Width;
                else
                    width = yMaxSize.Width;
                // The left margin is the wider of the two y labels plus 2 pixels, which leaves
                // room for the labels that drawYCoordinates places 1 pixel left of the axis.
                xAxisPadding1 = width + 2;
            }
        }
        void drawChart(PaintEventArgs e)
        {
            PointF[] points = new PointF[xyList.Rows.Count];
            int index = 0;
            foreach (DataRow row in XYList.Rows)
            {
                float xLocation = getXLocation(row);
                float yLocation = getYLocation(row);
                points[index++] = new PointF(xLocation, yLocation);
            }

            foreach (PointF point in points)
            {
                drawPoint(e, point);
            }
            // Graphics.DrawLines throws when it is given a single point, so a one-row table is
            // shown only as a dot.
            if (points.Length != 1)
                e.Graphics.DrawLines(Pens.Blue, points);
        }

        void drawPoint(PaintEventArgs e, PointF point)
        {
            // The 6 by 6 circle is offset by 3 so it is centred on the data point.
            e.Graphics.FillEllipse(Brushes.Blue, point.X - 3, point.Y - 3, 6, 6);// point should be inside the center of chart box
        }
        float getYLocation(DataRow row)
        {//Need to reverse the coordinate system to what's it's being displayed
            // Example: a height of 200 with margins of 20 and 10 gives a plot height of 170. With
            // a range of 0 to 100, y = 50 scales to 85 and lands at 200 - 85 - 20 = 95, midway
            // between the bottom edge at 180 and the top edge at 10.
            return (float)(ClientRectangle.Height - ((float)row[1] - yMinimum) * yFactor - yAxisPadding1);
        }

        float getXLocation(DataRow row)
        {
            // Example: a width of 300 with margins of 30 and 10 gives a plot width of 260. With a
            // range of 0 to 200, x = 100 lands at 100 * 1.3 + 30 = 160.
            return (float)(((float)row[0] - xMinimum) * xFactor + xAxisPadding1);
        }

        /// <summary>
        /// Pixels per data unit along each axis.
        /// </summary>
        float xFactor { get { return (float)(chartWidth / (xMaximum - xMinimum)); } }
        float yFactor
        {
            get { return (float)(chartHeight / (yMaximum - yMinimum)); }
        }

        void drawAxis(PaintEventArgs e)
        {
            drawXAxis(e);
            drawYAxis(e);
        }

        void drawYAxis(PaintEventArgs e)
        {
            e.Graphics.DrawLine(Pens.Black, chartX1, chartY1, chartX1, chartY2);
            drawYCoordinates(e);
        }

        void drawYCoordinates(PaintEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericSerif, 8))
            {
                SizeF yMinSize = e.Graphics.MeasureString(yMinimum.ToString(), font);
                SizeF yMaxSize = e.Graphics.MeasureString(yMaximum.ToString(), font);
                // The minimum label sits with its bottom on the x axis, and the maximum label sits
                // with its top at the plot top. Both are right-aligned just left of the y axis.
                e.Graphics.DrawString(yMinimum.ToString(), font, Brushes.Blue, chartX1 - yMinSize.Width - 1, chartY1 - yMinSize.Height);
                e.Graphics.DrawString(yMaximum.ToString(), font, Brushes.Blue, chartX1 - yMaxSize.Width - 1, chartY2);
            }
        }

        void drawXAxis(PaintEventArgs e)
        {
            e.Graphics.DrawLine(Pens.Black, chartX1, chartY1, chartX2, chartY1);
            drawXCoordinates(e);
        }

        void drawXCoordinates(PaintEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericSerif, 8))
            {
                SizeF xMinSize = e.Graphics.MeasureString(xMinimum.ToString(), font);
                SizeF xMaxSize = e.Graphics.MeasureString(xMaximum.ToString(), font);
                // The x labels sit just below the axis. The minimum is left-aligned at the y axis
                // and the maximum is right-aligned at the plot's right edge.
                e.Graphics.DrawString(xMinimum.ToString(), font, Brushes.Blue, chartX1, chartY1 + 1);
                e.Graphics.DrawString(xMaximum.ToString(), font, Brushes.Blue, chartX2 - xMaxSize.Width, chartY1 + 1);
            }
        }
        void drawBorder(PaintEventArgs e)
        {
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, Color.Wheat, Color.WhiteSmoke, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            using (Pen pen = new Pen(Brushes.Brown, 2))
            {
                // The width and height are reduced by 1 so the right and bottom edges of the
                // border fall inside the client area.
                e.Graphics.DrawRectangle(pen, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // Must run first, because the axes, labels and point positions all read
                // xAxisPadding1. The background is filled before the axes and points so that it
                // does not cover them. Any exception ends drawing for this frame.
                setXAxisPadding1(e);
                drawBorder(e);
                drawAxis(e);
                drawChart(e);
            }
            catch (Exception)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ButtonHighlight;
            BorderStyle = BorderStyle.Fixed3D;
            Name = "ctlChartPanel";
            Size = new Size(146, 146);
            ResumeLayout(false);
        }
    }
}
