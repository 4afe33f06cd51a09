using System;
using System.Collections.Generic;
using System.Drawing;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Class implementing the XY Table.
    /// </summary>
    class XYFormatTable
    {
        #region Variables and Constants
        /// <summary>
        /// Points are kept in insertion order; each pair of neighbouring points forms one segment
        /// searched by GetXValue and GetYValue, so the order of AddNewPoint calls shapes the curve.
        /// </summary>
        private List<System.Drawing.Point> table;
        private int dataType;
        /// <summary>
        /// Cap applied by AddNewPoint; points beyond it are dropped.
        /// </summary>
        private const int MAX_POINTS = 32;
        private bool isLastConversionSuccessful;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor to initialize an XY Table.
        /// </summary>
        public XYFormatTable()
        {
            table = new List<System.Drawing.Point>();
            Initialize();
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Specifies datatype used in the xy format table.
        /// </summary>
        public int DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// Specifies whether the xy format table contains valid data or not.
        /// </summary>
        public bool IsDefined
        {
            get
            {
                // Zero points means undefined; a single point counts as defined even though both
                // lookups need at least two points to form a segment.
                if (table.Count == 0)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Specifies whether the last conversion was successful or not.
        /// Used to check whether GetXValue or GetYValue was successful in 
        /// calculating the required value.
        /// </summary>
        public bool IsLastConversionSuccessful
        {
            get { return isLastConversionSuccessful; }
        }

        /// <summary>
        /// Initialize the xy format table to default data.
        /// </summary>
        public void Initialize()
        {
            table.Clear();
            dataType = 0;
        }

        /// <summary>
        /// Adds the new point to xy format table. X and Y co-ordinates for that
        /// point is specified in newPoint.
        /// </summary>
        /// <param name="newPoint">New point to be added.</param>
        public void AddNewPoint(Point newPoint)
        {
            // Once MAX_POINTS points are stored, further points are ignored without any error.
            if (table.Count < MAX_POINTS)
                table.Add(newPoint);
        }

        /// <summary>
        /// Calculates x value corresponding to the y value. The point (x, y) 
        /// lies in the line formed by two elements in xy format table.
        /// </summary>
        /// <param name="yValue">Y value of the point.</param>
        /// <returns>X value of the point.</returns>
        public int GetXValue(int yValue)
        {
            // Stays 0, with IsLastConversionSuccessful false, when no segment spans yValue,
            // including tables with fewer than two points.
            int xValue = 0;
            isLastConversionSuccessful = false;
            // The first segment in table order whose Y range contains yValue wins; segments may
            // rise or fall, and a shared end point belongs to the earlier segment.
            for (int index = 0; index < (table.Count - 1); index++)
            {
                System.Drawing.Point firstPoint = table[index];
                System.Drawing.Point secondPoint = table[index + 1];
                if ((((firstPoint.Y <= yValue) && (yValue <= secondPoint.Y)) || 
                    ((secondPoint.Y <= yValue) && (yValue <= firstPoint.Y))))
                {
                    double deltaYX;
                    // A flat segment gives slope 0, so any yValue on it maps to firstPoint.X.
                    if (firstPoint.Y != secondPoint.Y)
                    {
                        // Slope in X per unit of Y. Example: points (0,0) and (10,4), yValue 3:
                        // slope 2.5, offset 7.5 rounds to 8, result 8.
                        deltaYX = (secondPoint.X - firstPoint.X) / 
                            (double)(secondPoint.Y - firstPoint.Y);
                    }
                    else
                    {
                        deltaYX = 0;
                    }
                    xValue = ConvertXYValues(deltaYX, (yValue - firstPoint.Y)) + 
                        firstPoint.X;
                    isLastConversionSuccessful = true;
                    break;
                }
            }
            return xValue;
        }

        /// <summary>
        /// Calculates y value corresponding to the x value. The point (x, y) 
        /// lies in the line formed by two elements in xy format table.
        /// </summary>
        /// <param name="xValue">X value of the point.</param>
        /// <returns>Y value of the point.</returns>
        public int GetYValue(int xValue)
        {
            int yValue = 0;
            isLastConversionSuccessful = false;
            // The first segment in table order whose X range contains xValue wins; segments may
            // run either way along X.
            for (int index = 0; index < (table.Count - 1); index++)
            {
                System.Drawing.Point firstPoint = table[index];
                System.Drawing.Point secondPoint = table[index + 1];
                if ((((firstPoint.X <= xValue) && (xValue <= secondPoint.X)) ||
                    ((secondPoint.X <= xValue) && (xValue <= firstPoint.X))))
                {
                    double deltaXY;
                    // A vertical segment gives slope 0, so any xValue on it maps to firstPoint.Y.
                    if (firstPoint.X != secondPoint.X)
                    {
                        // Slope in Y per unit of X. Example: points (0,0) and (4,10), xValue 3:
                        // slope 2.5, offset 7.5 rounds to 8, result 8.
                        deltaXY = (secondPoint.Y - firstPoint.Y) /
                            (double)(secondPoint.X - firstPoint.X);
                    }
                    else
                    {
                        deltaXY = 0;
                    }
                    yValue = ConvertXYValues(deltaXY, (xValue - firstPoint.X)) + 
                        firstPoint.Y;
                    isLastConversionSuccessful = true;
                    break;
                }
            }
            return yValue;
        }
        #endregion Public Functions

        #region Private functions

        /// <summary>
        /// Method to perform rounding operation on the xyValue.
        /// </summary>
        /// <param name="delta">Factor with which xyValue have to be multiplied
        /// to convert to its corresponding x or y value.</param>
        /// <param name="xyValue">xyValue to be converted.</param>
        /// <returns>The converted integer value.</returns>
        private int ConvertXYValues(double delta, double xyValue)
        {
            // Rounds half away from zero: 2.5 becomes 3 and -2.5 becomes -3, because the int cast
            // truncates toward zero after the 0.5 shift.
            double calculatedValue = delta * xyValue;

            if (calculatedValue >= 0)
            {
                calculatedValue = calculatedValue + 0.5;
            }
            else
            {
                calculatedValue = calculatedValue - 0.5;
            }
            return (int)(calculatedValue);
        }
        #endregion Private functions
    }
}
