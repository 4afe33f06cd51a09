/*
 * Works out the input range for each channel, resets set points and paints the block-diagram
 * arrows and program-mode graph for a two-channel temperature module dialog, then drives its live
 * monitor panel and trend chart. SetInputRange looks up a min/max pair from the input-type and
 * unit combo boxes and stores it in the per-channel range fields. The Paint helpers take a pen and
 * PaintEventArgs from the caller and draw straight or bent connectors between diagram stages at
 * each channel's row height from GetYPosForPaint. UpdateMonitorSettings applies monitorSettings to
 * the chart and the Timer interval. UpdateMonitorPanelCh0 decodes one block of shorts read from
 * the module into lamps, texts and chart points. Every chart method returns or skips its chart
 * work when chartMonitor is null, and all expect series named PVCH0, SPCH0, MVCH0, PVCH1, SPCH1
 * and MVCH1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PLCCommunication;
using WindLDR.DataClasses.ExpansionModules;

namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog : Form
    {
        #region Private methods

        /// <summary>
        /// Picks a min/max pair from two lookup tables, one per unit selection, indexed by the
        /// input-type combo box. It refreshes the description label and then writes the pair to the
        /// CH0 range fields, or to the CH1 fields for any other channel.
        /// </summary>
        private void SetInputRange(LabelX lblInputRange, LabelX lblInputDescription, ComboBoxEx cmbInputType, ComboBoxEx cmbTempType, Channel channel)
        {
            double inputRangeMin, inputRangeMax;

            // Only index 0 selects the first table; any other index, including -1 when nothing is
            // selected, selects the second table.
            if (cmbTempType.SelectedIndex == 0)
            {
                // An index above 20 or -1 falls to the default branch, which gives the same bounds
                // as case 0.
                switch (cmbInputType.SelectedIndex)
                {
                    case 0: //K
                        inputRangeMin = -200;
                        inputRangeMax = 1370;
                        break;
                    case 1:
                        inputRangeMin = -200;
                        inputRangeMax = 400;
                        break;
                    case 2:
                        inputRangeMin = -200;
                        inputRangeMax = ProgramWaitTimeAnalogMax;
                        break;
                    case 3:
                        inputRangeMin = 0;
                        inputRangeMax = 1760;
                        break;
                    case 4: // R
                        inputRangeMin = 0;
                        inputRangeMax = 1760;
                        break;
                    case 5:
                        inputRangeMin = 0;
                        inputRangeMax = 1820;
                        break;
                    case 6:
                        inputRangeMin = -200;
                        inputRangeMax = 800;
                        break;
                    case 7:
                        inputRangeMin = -200;
                        inputRangeMax = 400;
                        break;
                    case 8:
                        inputRangeMin = -200;
                        inputRangeMax = 1300;
                        break;
                    case 9: // PL                    
                        inputRangeMin = 0;
                        inputRangeMax = 1390;
                        break;
                    case 10:
                        inputRangeMin = 0;
                        inputRangeMax = 2315;
                        break;
                    case 11: // Pt100                   
                        inputRangeMin = -200;
                        inputRangeMax = IN_PT100_C_MAX_DECIMAL_PT;
                        break;
                    case 12: // JPt
                        inputRangeMin = -200;
                        inputRangeMax = IN_JPT100_C_MAX_DECIMAL_PT;
                        break;
                    case 13: // Pt100(3Wire)
                        inputRangeMin = -200;
                        inputRangeMax = IN_PT100_C_MAX_DECIMAL_PT;
                        break;
                    case 14: // JPt(3Wire)
                        inputRangeMin = -200;
                        inputRangeMax = IN_JPT100_C_MAX_DECIMAL_PT;
                        break;
                    // Cases 15 to 20 share OverlapDeadbandAnalogMin and IntegralDerivativeMax in
                    // both tables, so for these input types the unit combo box has no effect on
                    // the range.
                    case 15: // 4~20 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 16: // 0~20 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 17: // 1~5 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 18: // 0~5 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 19: // 0~10 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 20: // -10 ~ +10 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    default:
                        inputRangeMin = -200;
                        inputRangeMax = 1370;
                        break;
                }
            }
            else
            {
                // Limits here follow F = C × 9/5 + 32 applied to the first table: -200 becomes
                // -328, 1370 becomes 2498 and 1760 becomes 3200.
                switch (cmbInputType.SelectedIndex)
                {
                    case 0: //K
                        inputRangeMin = -328;
                        inputRangeMax = 2498;
                        break;
                    case 1:
                        inputRangeMin = -328;
                        inputRangeMax = 752;
                        break;
                    case 2:
                        inputRangeMin = -328;
                        inputRangeMax = 1832;
                        break;
                    case 3:
                        inputRangeMin = 32;
                        inputRangeMax = 3200;
                        break;
                    case 4: // R
                        inputRangeMin = 32;
                        inputRangeMax = 3200;
                        break;
                    case 5:
                        inputRangeMin = 32;
                        inputRangeMax = 3308;
                        break;
                    case 6:
                        inputRangeMin = -328;
                        inputRangeMax = 1472;
                        break;
                    case 7:
                        inputRangeMin = -328;
                        inputRangeMax = 752;
                        break;
                    case 8:
                        inputRangeMin = -328;
                        inputRangeMax = 2372;
                        break;
                    case 9: // PL                    
                        inputRangeMin = 32;
                        inputRangeMax = 2534;
                        break;
                    case 10:
                        inputRangeMin = 32;
                        inputRangeMax = 4199;
                        break;
                    case 11: // Pt100                   
                        inputRangeMin = -328;
                        inputRangeMax = IN_PT100_F_MAX_DECIMAL_PT;
                        break;
                    case 12: // JPt
                        inputRangeMin = -328;
                        inputRangeMax = IN_JPT100_F_MAX_DECIMAL_PT;
                        break;
                    case 13: // Pt100(3Wire)
                        inputRangeMin = -328;
                        inputRangeMax = IN_PT100_F_MAX_DECIMAL_PT;
                        break;
                    case 14: // JPt(3Wire)
                        inputRangeMin = -328;
                        inputRangeMax = IN_JPT100_F_MAX_DECIMAL_PT;
                        break;
                    case 15: // 4~20 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 16: // 0~20 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 17: // 1~5 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 18: // 0~5 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 19: // 0~10 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    case 20: // -10 ~ +10 
                        inputRangeMin = OverlapDeadbandAnalogMin;
                        inputRangeMax = IntegralDerivativeMax;
                        break;
                    // Same bounds as case 0, matching the default of the first table.
                    default:
                        inputRangeMin = -328;
                        inputRangeMax = 2498;
                        break;
                }
            }

            ShowInputDescription(channel, lblInputDescription, cmbInputType, cmbTempType);
            // Any channel value other than CH0 is stored as CH1.
            if (channel == Channel.CH0)
            {
                inputRangeMinCH0 = inputRangeMin;
                inputRangeMaxCH0 = inputRangeMax;
            }
            else
            {
                inputRangeMinCH1 = inputRangeMin;
                inputRangeMaxCH1 = inputRangeMax;
            }
        }

        /// <summary>
        /// Zeroes the set point, the program-start set point and the value column (index 2) of the
        /// first eight alarm rows, then moves the linear-conversion max and min inputs to the outer
        /// limits of their own controls.
        /// </summary>
        private void ResetSetPointAndLinearConversion(Channel channel)
        {
            GetSetPointInput(channel).Value = 0;
            GetSetPointProgramStartInput(channel).Value = 0;

            DataGridViewX dataGridViewAlarm = GetAlarmGrid(channel);
            // Indexes rows 0 to 7 directly, so the alarm grid must already hold at least eight
            // rows, or Rows[i] throws.
            for (int i = 0; i < 8; i++)
            {
                dataGridViewAlarm.Rows[i].Cells[2].Value = 0;
            }

            GetLinearConversionMaxInput(channel).Value = GetLinearConversionMaxInput(channel).MaxValue;
            GetLinearConversionMinInput(channel).Value = GetLinearConversionMinInput(channel).MinValue;

            //Update CH1 when Reset All
            if (channel == Channel.CH0)
            {
                // The CH1 external-set-point and cascade conversion inputs are given the limits of
                // the CH0 conversion controls, not the CH1 ones.
                fudLinearConvMaxCH1ExSP.Value = GetLinearConversionMaxInput(Channel.CH0).MaxValue;
                fudLinearConvMinCH1ExSP.Value = GetLinearConversionMinInput(Channel.CH0).MinValue;
                fudLinearConvMaxCH1Cascade.Value = GetLinearConversionMaxInput(Channel.CH0).MaxValue;
                fudLinearConvMinCH1Cascade.Value = GetLinearConversionMinInput(Channel.CH0).MinValue;
           }
        }

        /// <summary>
        /// Every arrow painter takes its row height from here, so CH0 arrows sit at Y_CH0 and
        /// arrows for any other channel sit at y = 100.
        /// </summary>
        private int GetYPosForPaint(Channel channel)
        {
            int yPos;
            if (channel == Channel.CH0)
                yPos = Y_CH0;
            else
                yPos = 100;

            return yPos;
        }

        /// <summary>
        /// Horizontal connector from the right edge of the input config box to the left edge of the
        /// input combination box. Any arrowhead comes from the caller's pen caps.
        /// </summary>
        private void PaintArrowFromInToIn(Pen pen, PaintEventArgs e, Channel channel)
        {
            Point[] lineArrowPoints = new Point[2]
            {
                new Point(X_IN_CONFIG_RIGHT, GetYPosForPaint(channel)),
                new Point(X_IN_COMBINATION_LEFT, GetYPosForPaint(channel))
            };

            e.Graphics.DrawLines(pen, lineArrowPoints);
        }
        /// <summary>
        /// Diagonal from the CH1 row to the CH0 row between the same two x positions as
        /// PaintArrowFromInToIn. The 5 px shifts keep its ends off the points where the straight
        /// per-channel connectors end.
        /// </summary>
        private void PaintArrowFromIn1ToIn0(Pen pen, PaintEventArgs e)
        {
            Point[] lineArrowPoints = new Point[2]
            {
                new Point(X_IN_CONFIG_RIGHT, GetYPosForPaint(Channel.CH1) - 5),
                new Point(X_IN_COMBINATION_LEFT, GetYPosForPaint(Channel.CH0) + 5)
            };

            e.Graphics.DrawLines(pen, lineArrowPoints);
        }
        /// <summary>
        /// Mirror of PaintArrowFromIn1ToIn0. With both drawn they cross between the two boxes.
        /// </summary>
        private void PaintArrowFromIn0ToIn1(Pen pen, PaintEventArgs e)
        {
            Point[] lineArrowPoints = new Point[2]
            {
                new Point(X_IN_CONFIG_RIGHT, GetYPosForPaint(Channel.CH0) + 5),
                new Point(X_IN_COMBINATION_LEFT, GetYPosForPaint(Channel.CH1) - 5)
            };

            e.Graphics.DrawLines(pen, lineArrowPoints);
        }

        /// <summary>
        /// Horizontal connector from the input combination box into the control box on the
        /// channel's row.
        /// </summary>
        private void PaintArrowFromInToControl(Pen pen, PaintEventArgs e, Channel channel)
        {
            Point[] lineArrowPoints = new Point[2]
            {
                new Point(X_IN_COMBINATION_RIGHT, GetYPosForPaint(channel)),
                new Point(X_CONTROL_LEFT, GetYPosForPaint(channel))
            };

            e.Graphics.DrawLines(pen, lineArrowPoints);
        }

        /// <summary>
        /// Horizontal connector from the control box to the output combination box on the channel's
        /// row.
        /// </summary>
        private void PaintArrowFromControlToOut(Pen pen, PaintEventArgs e, Channel channel)
        {
            Point[] lineArrowPoints = new Point[2]
            {
                new Point(X_CONTROL_RIGHT, GetYPosForPaint(channel)),
                new Point(X_OUT_COMBINATION_LEFT, GetYPosForPaint(channel))
            };

            e.Graphics.DrawLines(pen, lineArrowPoints);
        }

        /// <summary>
        /// Horizontal connector from the output combination box to the output config box on the
        /// channel's row.
        /// </summary>
        private void PaintArrowFromOutToOut(Pen pen, PaintEventArgs e, Channel channel)
        {
            Point[] lineArrowPoints = new Point[2]
            {
                new Point(X_OUT_COMBINATION_RIGHT, GetYPosForPaint(channel)),
                new Point(X_OUT_CONFIG_LEFT, GetYPosForPaint(channel))
            };

            e.Graphics.DrawLines(pen, lineArrowPoints);
        }

        /// <summary>
        /// Five-point polyline from the CH1 control box's right edge out to x = 580, across to
        /// Y_CH_MID_3, back to the control box's center x, then to Y_CH_MID_1. DrawLines treats it
        /// as one figure, so an end cap on the pen appears only at that last point.
        /// </summary>
        private void PaintArrowForCascadeControl(Pen pen, PaintEventArgs e)
        {
            Point[] lineArrowPoints = new Point[5]
            {
                new Point(X_CONTROL_RIGHT, GetYPosForPaint(Channel.CH1)),
                new Point(580, GetYPosForPaint(Channel.CH1)),
                new Point(580, Y_CH_MID_3),
                new Point(X_CONTROL_CENTER, Y_CH_MID_3),
                new Point(X_CONTROL_CENTER, Y_CH_MID_1)
            };
            e.Graphics.DrawLines(pen, lineArrowPoints);
        }

        /// <summary>
        /// Routes the CH1 input combination output to the control box's center x and then
        /// vertically to Y_CH_MID_1. The end cap marks that final point.
        /// </summary>
        private void PaintArrowForExternalInput(Pen pen, PaintEventArgs e)
        {
            Point[] lineArrowPoints = new Point[3]
            {
                new Point(X_IN_COMBINATION_RIGHT, GetYPosForPaint(Channel.CH1)),
                new Point(X_CONTROL_CENTER, GetYPosForPaint(Channel.CH1)),
                new Point(X_CONTROL_CENTER, Y_CH_MID_1)
            };
            e.Graphics.DrawLines(pen, lineArrowPoints);
        }

        /// <summary>
        /// Leaves the CH0 output combination box, runs to X_OUT_COMBINATION_RIGHT_2, drops to the
        /// CH1 row and enters the CH1 output config box.
        /// </summary>
        private void PaintArrowFromOutCH0ToCH1(Pen pen, PaintEventArgs e)
        {
            Point[] lineArrowPoints = new Point[4]
            {
                new Point(X_OUT_COMBINATION_RIGHT, GetYPosForPaint(Channel.CH0)),
                new Point(X_OUT_COMBINATION_RIGHT_2, GetYPosForPaint(Channel.CH0)),
                new Point(X_OUT_COMBINATION_RIGHT_2, GetYPosForPaint(Channel.CH1)),
                new Point(X_OUT_CONFIG_LEFT, GetYPosForPaint(Channel.CH1))
            };

            e.Graphics.DrawLines(pen, lineArrowPoints);
        }

        /// <summary>
        /// Two lines start at the CH0 control box. One goes straight to the CH0 output config box;
        /// the other starts 5 px lower and ends at the CH1 output config box, so one control block
        /// is drawn feeding both outputs.
        /// </summary>
        private void PaintArrowForHeatingCoolingControl(Pen pen, PaintEventArgs e)
        {
            Point[] lineArrowPoints1 = new Point[2]
            {
                new Point(X_CONTROL_RIGHT, GetYPosForPaint(Channel.CH0)),
                new Point(X_OUT_CONFIG_LEFT, GetYPosForPaint(Channel.CH0))
            };
            e.Graphics.DrawLines(pen, lineArrowPoints1);

            Point[] lineArrowPoints2 = new Point[2]
            {
                new Point(X_CONTROL_RIGHT, GetYPosForPaint(Channel.CH0) + 5),
                new Point(X_OUT_CONFIG_LEFT, GetYPosForPaint(Channel.CH1))
            };
            e.Graphics.DrawLines(pen, lineArrowPoints2);
        }

        /// <summary>
        /// Draws arrowed axes and ten dashed step separators, then plots an 11-point profile. Point
        /// 0 comes from startSP and points 1 to 10 come from cells 2 to 11 of grid row 0. Values
        /// are scaled so the whole input range spans 130 px above GRAPH_BOTTOM.
        /// </summary>
        private void paintProgramMode(PaintEventArgs e, DataGridViewX programGrid, int startSP, int inputRangeMax, int inputRangeMin)
        {
            // One pen serves every stage, and its width, dash style and end cap are changed
            // between stages. The axes must therefore be drawn first, while the arrow cap is still
            // set.
            Pen myArrow = new Pen(Color.Black);
            myArrow.Width = 2;
            myArrow.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4, true);

            // Draw Graph Lines
            Point[] lineYArrowPoints = new Point[2]
            {
                new Point(GRAPH_LEFT, GRAPH_BOTTOM),
                new Point(GRAPH_LEFT, 10)
            };
            e.Graphics.DrawLines(myArrow, lineYArrowPoints);

            Point[] lineXArrowPoints = new Point[2]
            {
                new Point(GRAPH_LEFT, GRAPH_BOTTOM),
                new Point(970, GRAPH_BOTTOM)
            };
            e.Graphics.DrawLines(myArrow, lineXArrowPoints);


            // Draw Line separators
            myArrow.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            myArrow.Width = 1;
            // A zero-size cap replaces the arrow so the separators end without a visible head.
            myArrow.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(0, 0, true);

            // Separators stand at GRAPH_LEFT + GRAPH_STEP_WIDTH × 1 through × 10, one at the end
            // of each program step column.
            for (int i = 0; i < 10; i++)
            {
                Point[] lineSeparatorPoints = new Point[2]
                {
                    new Point(GRAPH_LEFT + (GRAPH_STEP_WIDTH * (i + 1)), GRAPH_BOTTOM),
                    new Point(GRAPH_LEFT + (GRAPH_STEP_WIDTH * (i + 1)), 10)
                };
                e.Graphics.DrawLines(myArrow, lineSeparatorPoints);
            }

            // Find fluctuating graphs
            Point[] graphPoints = new Point[11];
            // A zero span would divide by zero when scaling. In that case only the axes and
            // separators are drawn.
            double inputRangeDiff = inputRangeMax - inputRangeMin;

            if (inputRangeDiff != 0)
            {
                // Example: a range of -200 to 1370 gives a span of 1570 and 130 / 1570 ≈ 0.0828 px
                // per unit. A set point of 500 then sits (500 + 200) × 0.0828 ≈ 57.96 px, cast to
                // 57, above GRAPH_BOTTOM.
                int pixelDiff = 130;
                double pixelPerValue = pixelDiff / inputRangeDiff;
                graphPoints[0] = new Point(GRAPH_LEFT, GRAPH_BOTTOM - (int)(((startSP - inputRangeMin) * pixelPerValue)));

                for (int colIndex = 0; colIndex < 10; colIndex++)
                {
                    // Step set points live in columns 2 to 11, so the grid needs at least 12
                    // columns and one row.
                    int programRow = colIndex + 2;
                    // A null or empty cell repeats the previous point's height, drawing a flat
                    // segment for that step.
                    if (programGrid.Rows[0].Cells[programRow].Value == null)
                    {
                        graphPoints[colIndex + 1] = new Point(GRAPH_LEFT + (GRAPH_STEP_WIDTH * (colIndex + 1)), graphPoints[colIndex].Y);
                    }
                    else
                    {
                        string sp = programGrid.Rows[0].Cells[programRow].Value.ToString();
                        if (sp.Length == 0)
                            graphPoints[colIndex + 1] = new Point(GRAPH_LEFT + (GRAPH_STEP_WIDTH * (colIndex + 1)), graphPoints[colIndex].Y);
                        else
                        {
                            double sp_Value;
                            // The parse result is not checked. Text that fails to parse leaves
                            // sp_Value at 0, and parsing uses the current culture.
                            double.TryParse(sp, out sp_Value);
                            graphPoints[colIndex + 1] = new Point(GRAPH_LEFT + (GRAPH_STEP_WIDTH * (colIndex + 1)), GRAPH_BOTTOM - (int)((sp_Value - inputRangeMin) * pixelPerValue));
                        }
                    }
                }

                // The profile is drawn solid at width 1, still with the zero-size cap set for the
                // separators.
                myArrow.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                myArrow.Width = 1;
                e.Graphics.DrawLines(myArrow, graphPoints);
            }
        }

        #endregion

        /// <summary>
        /// Copies monitorSettings onto the trend chart and the panel: it sets which series are
        /// shown, the colours of series, labels and text boxes, the Y-axis mode, the X-axis length
        /// and the sampling interval.
        /// </summary>
        private void UpdateMonitorSettings()
        {
            // Without the chart control (not implemented on every platform) there is no trend.
            if (chartMonitor == null) return;
            chartMonitor.Series["PVCH0"].Enabled = monitorSettings.Ch0PVMonitorEnabled;
            chartMonitor.Series["SPCH0"].Enabled = monitorSettings.Ch0SPMonitorEnabled;
            chartMonitor.Series["MVCH0"].Enabled = monitorSettings.Ch0MVMonitorEnabled;
            chartMonitor.Series["PVCH1"].Enabled = monitorSettings.Ch1PVMonitorEnabled;
            chartMonitor.Series["SPCH1"].Enabled = monitorSettings.Ch1SPMonitorEnabled;
            chartMonitor.Series["MVCH1"].Enabled = monitorSettings.Ch1MVMonitorEnabled;

            // The chained assignment gives the text box and its label the same colour as the
            // matching chart series.
            lblMonPV1CH0.ForeColor = txtMonPV1CH0.ForeColor = monitorSettings.Ch0PVMonitorColor;
            lblMonPV2CH0.ForeColor = txtMonPV2CH0.ForeColor = monitorSettings.Ch0PVMonitorColor;
            lblMonPVCH0.ForeColor = txtMonPVCH0.ForeColor = monitorSettings.Ch0PVMonitorColor;
            chartMonitor.Series["PVCH0"].Color = monitorSettings.Ch0PVMonitorColor;

            lblMonSPCH0.ForeColor = txtMonSPCH0.ForeColor = monitorSettings.Ch0SPMonitorColor;
            chartMonitor.Series["SPCH0"].Color = monitorSettings.Ch0SPMonitorColor;

            lblMonMVCH0.ForeColor = txtMonMVCH0.ForeColor = monitorSettings.Ch0MVMonitorColor;
            chartMonitor.Series["MVCH0"].Color = monitorSettings.Ch0MVMonitorColor;

            lblMonPV1CH1.ForeColor = txtMonPV1CH1.ForeColor = monitorSettings.Ch1PVMonitorColor;
            lblMonPV2CH1.ForeColor = txtMonPV2CH1.ForeColor = monitorSettings.Ch1PVMonitorColor;
            lblMonPVCH1.ForeColor = txtMonPVCH1.ForeColor = monitorSettings.Ch1PVMonitorColor;
            chartMonitor.Series["PVCH1"].Color = monitorSettings.Ch1PVMonitorColor;

            lblMonSPCH1.ForeColor = txtMonSPCH1.ForeColor = monitorSettings.Ch1SPMonitorColor;
            chartMonitor.Series["SPCH1"].Color = monitorSettings.Ch1SPMonitorColor;

            lblMonMVCH1.ForeColor = txtMonMVCH1.ForeColor = monitorSettings.Ch1MVMonitorColor;
            chartMonitor.Series["MVCH1"].Color = monitorSettings.Ch1MVMonitorColor;

            // A fresh Axis object discards earlier Minimum/Maximum values, which default to
            // automatic scaling, so fixed limits from a previous call do not persist.
            if (monitorSettings.EnableAutoScaling == true)
            {
                chartMonitor.ChartAreas[0].AxisY = new System.Windows.Forms.DataVisualization.Charting.Axis();
            }
            else
            {
                chartMonitor.ChartAreas[0].AxisY.Minimum = monitorSettings.LowerLimit;
                chartMonitor.ChartAreas[0].AxisY.Maximum = monitorSettings.UpperLimit;
            }

            // X600 and any unlisted value give 600 points. This maximum is also the point cap that
            // UpdateMonitorPanelCh0 applies when adding samples.
            switch (monitorSettings.StepsToMonitor)
            {
                case TemperatureControlModuleMonitorSettings.MonitorSteps.X600:
                default:
                    chartMonitor.ChartAreas[0].AxisX.Maximum = 600;
                    break;
                case TemperatureControlModuleMonitorSettings.MonitorSteps.X9000:
                    chartMonitor.ChartAreas[0].AxisX.Maximum = 9000;
                    break;
                case TemperatureControlModuleMonitorSettings.MonitorSteps.X27000:
                    chartMonitor.ChartAreas[0].AxisX.Maximum = 27000;
                    break;
            }

            // MonitorInterval is multiplied by 1000, so a setting of 2 gives an interval of 2000.
            Timer.Interval = monitorSettings.MonitorInterval * 1000;
        }


        /// <summary>
        /// Removes all points from the six trend series without changing their settings. With no
        /// chart it does nothing.
        /// </summary>
        private void ClearLoggedData()
        {
            if (chartMonitor == null) return;
            chartMonitor.Series["PVCH0"].Points.Clear();
            chartMonitor.Series["SPCH0"].Points.Clear();
            chartMonitor.Series["MVCH0"].Points.Clear();
            chartMonitor.Series["PVCH1"].Points.Clear();
            chartMonitor.Series["SPCH1"].Points.Clear();
            chartMonitor.Series["MVCH1"].Points.Clear();
        }

        /// <summary>
        /// Reads one block of module data for CH0. Index 9 holds the status bits, 10 the module
        /// status bits, 1 PV, 4 SP, 2 MV, 5 time, 6 step and 7 repeat, so the array needs at least
        /// 11 entries.
        /// </summary>
        private void UpdateMonitorPanelCh0(short[] block0)
        {
            // Status bits 1, 2, 4, 8, 16 and 32 light state lamps green; the ParameterErrorFlagBit
            // lamp lights red.
            short status = block0[9];
            ChangeBackColorOfLabel(lblMonControlCH0, (status & 1) == 1, Color.Lime);
            // The auto-tuning and manual flags are kept in fields as well as shown. The manual
            // flag also switches MV output monitoring through EnableOutputMVFMonitoring.
            isInATOperationCH0 = (status & 2) == 2;
            ChangeBackColorOfLabel(lblMonATCH0, isInATOperationCH0 == true, Color.Lime);
            isManualModeCH0 = (status & 4) == 4;
            EnableOutputMVFMonitoring(Channel.CH0, isManualModeCH0);
            ChangeBackColorOfLabel(lblMonAutoControlCH0, isManualModeCH0, Color.Lime);
            ChangeBackColorOfLabel(lblMonProgramCH0, (status & 8) == 8, Color.Lime);
            ChangeBackColorOfLabel(lblMonHoldCH0, (status & 16) == 16, Color.Lime);
            ChangeBackColorOfLabel(lblMonExSPCH0, (status & 32) == 32, Color.Lime);
            ChangeBackColorOfLabel(lblMonParamErrCH0, (status & ParameterErrorFlagBit) == ParameterErrorFlagBit, Color.Red);

            // In the module status word, bits 1 and 32 light green lamps, while bits 4, 8 and 16
            // and the heater and alarm flag bits light red.
            short moduleStatus = block0[10];
            ChangeBackColorOfLabel(lblMonOutCH0, (moduleStatus & 1) == 1, Color.Lime);
            ChangeBackColorOfLabel(lblMonLoopCH0, (moduleStatus & 4) == 4, Color.Red);
            ChangeBackColorOfLabel(lblMonUpCH0, (moduleStatus & 8) == 8, Color.Red);
            ChangeBackColorOfLabel(lblMonDownCH0, (moduleStatus & 16) == 16, Color.Red);
            ChangeBackColorOfLabel(lblMonWaitCH0, (moduleStatus & 32) == 32, Color.Lime);
            ChangeBackColorOfLabel(lblMonHeaterCH0, (moduleStatus & HeaterAlarmFlagBit) == HeaterAlarmFlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm1CH0, (moduleStatus & 128) == 128, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm2CH0, (moduleStatus & Alarm2FlagBit) == Alarm2FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm3CH0, (moduleStatus & Alarm3FlagBit) == Alarm3FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm4CH0, (moduleStatus & Alarm4FlagBit) == Alarm4FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm5CH0, (moduleStatus & Alarm5FlagBit) == Alarm5FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm6CH0, (moduleStatus & Alarm6FlagBit) == Alarm6FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm7CH0, (moduleStatus & Alarm7FlagBit) == Alarm7FlagBit, Color.Red);
            ChangeBackColorOfLabel(lblMonAlarm8CH0, (moduleStatus & Alarm8FlagBit) == Alarm8FlagBit, Color.Red);

            // The raw PV is a short. For inputs with a decimal point it is scaled by 0.1, so a raw
            // 1234 shows as 123.4.
            double pvChannelValue = block0[1];
            if (IsInputWithDecimal(Channel.CH0))
            {
                pvChannelValue = pvChannelValue * 0.1;
            }

            string pv = pvChannelValue.ToString();
            // When module status bit 8 or 16 is set, the PV text becomes "-----" and 0 is charted
            // in place of the reading.
            if ((moduleStatus & 8) == 8 ||
               (moduleStatus & 16) == 16)
            {
                pvChannelValue = 0;
                pv = "-----";
            }

            txtMonPVCH0.Text = pv;

            double spChannelValue = block0[4];
            if (IsInputWithDecimal(Channel.CH0))
            {
                spChannelValue = spChannelValue * 0.1;
            }
            // The SP text is left alone while the box has focus, so a value being typed is not
            // overwritten.
            if (!txtMonSPCH0.Focused)
                txtMonSPCH0.Text = spChannelValue.ToString();

            // MV arrives in tenths: a raw 505 gives 50.5, and the progress bar gets 50 after
            // truncation.
            double mvValue = (block0[2] * 0.1);
            progressBarMonMVCH0.Value = (int)mvValue;
            // The MV text is refreshed unless the box is both focused and in manual mode.
            if (!txtMonMVCH0.Focused || !isManualModeCH0)
                txtMonMVCH0.Text = mvValue.ToString("0.0");

            // In X600 mode, once PVCH0 holds 600 points, the oldest 300 points are removed from
            // each CH0 series, giving a rolling window. The removal assumes SPCH0 and MVCH0 hold
            // as many points as PVCH0.
            if (chartMonitor != null && monitorSettings.StepsToMonitor == TemperatureControlModuleMonitorSettings.MonitorSteps.X600 && chartMonitor.Series["PVCH0"].Points.Count >= (int)(chartMonitor.ChartAreas[0].AxisX.Maximum))
            {
                for (int i = 0; i < (int)(chartMonitor.ChartAreas[0].AxisX.Maximum / 2); i++)
                {
                    chartMonitor.Series["PVCH0"].Points.RemoveAt(0);
                    chartMonitor.Series["SPCH0"].Points.RemoveAt(0);
                    chartMonitor.Series["MVCH0"].Points.RemoveAt(0);
                }
            }

            // Samples are appended only below the X maximum. In the X9000 and X27000 modes nothing
            // is trimmed, so plotting stops at the limit until ClearLoggedData runs.
            if (chartMonitor != null && chartMonitor.Series["PVCH0"].Points.Count < (int)(chartMonitor.ChartAreas[0].AxisX.Maximum))
            {
                chartMonitor.Series["PVCH0"].Points.Add(pvChannelValue);
                chartMonitor.Series["SPCH0"].Points.Add(spChannelValue);
                chartMonitor.Series["MVCH0"].Points.Add(mvValue);
            }

            txtMonStepCH0.Text = block0[6].ToString();
            txtMonRepeatCH0.Text = block0[7].ToString();
            short intTime = block0[5];

            // The time value is split by 60 into two zero-padded fields: 125 gives "02:05", and
            // 6000 gives "100:00" because the first field is not capped at two digits.
            txtMonTimeCH0.Text = string.Format("{0:00}:{1:00}", intTime / 60, intTime % 60);
        }
    }
}
