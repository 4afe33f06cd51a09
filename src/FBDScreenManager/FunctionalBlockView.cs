/*
 * Draws one function block of a function block diagram onto a Graphics surface and tracks which of
 * its connectors the cursor is over. The constructor wraps each model connector in an input or
 * output connector view. Draw then paints the connectors, the body (a box for ordinary types, an
 * arrow-like polygon for terminal types), the device address, the comment, the symbols, the
 * selection marks, the hover highlight and any type-specific data, in that order. The terminal
 * shapes store their bounding box in rectBlock, which the text and selection steps of the same
 * Draw call read. DrawHoverRectangle records the hovered connector and rectangle, which
 * DrawToolTip and the hover getters read afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using FBD.CommonEnumerations;
using FBCommonInterfaces;
using Globals.FBD;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDScreenManager.Wire;
using FBDDataClasses.Wire;
using FBDConfigurationManagement;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace FBDScreenManager
{
	#region FunctionalBlockView...
	/// <summary>
	/// Functional Block View
	/// </summary>
	public class FunctionalBlockView : DrawingView, IFunctionBlockView
	{
		#region Private Members

		/// <summary>
		/// Bounding box of the last drawn terminal polygon. It is assigned only in Draw's terminal
		/// cases, so for ordinary blocks it keeps its default empty value. DrawComment,
		/// DrawDeviceAddress and DrawSelectedMarks read it for terminal-like types, which only
		/// works after Draw has run.
		/// </summary>
		private Rectangle							rectBlock;
		protected IFunctionBlock					functionBlock = null;
		/// <summary>
		/// One view per input connector, in the model's connector order. Both arrays stay null when
		/// the parameterless constructor is used.
		/// </summary>
		private InputConnectorView[]				inputConnector = null;
		private OutputConnectorView[]				outputConnector = null;
		/// <summary>
		/// Hover state written by DrawHoverRectangle on every edit-mode draw and cleared to
		/// empty/null when no connector is under the cursor.
		/// </summary>
		protected Rectangle hoveredRectangle;
		protected IFBConnector hoveredConnector;

		#endregion


		#region Constructors

		/// <summary>
		/// parameterless constructor
		/// </summary>
		public FunctionalBlockView()
		{
		}

		/// <summary>
		/// constructor with FN object parameters
		/// It is will create view objects for connectors
		/// </summary>
		/// <param name="functionBlock">functional block</param>
		public FunctionalBlockView(IFunctionBlock functionBlock) : base(functionBlock)
		{
			this.functionBlock = functionBlock;
			// The arrays are sized from the block's Inputs and Outputs counts, and
			// InitializeConnectors fills them index by index, so they must be allocated before
			// that call.
			inputConnector = new InputConnectorView[functionBlock.Inputs];
			outputConnector = new OutputConnectorView[functionBlock.Outputs];
			
			InitializeConnectors(functionBlock.StartPosition);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// It is create the connector views of the block
		/// </summary>
		/// <param name="startPosition">initial start position of FN</param>
		private void InitializeConnectors(Point startPosition)
		{
			// Create input connector views for function block with its position layout
			for (int i = 0; i < FunctionBlock.Inputs; i++)
			{
				// InputConnectors is read through Array.GetValue and each element is cast to
				// IFBConnector. The array must hold at least Inputs elements, or GetValue throws.
				inputConnector[i] = new InputConnectorView((IFBConnector)FunctionBlock.InputConnectors.GetValue(i));
			}

			// Create output connector views for function block with its position layout
			for (int i = 0; i < functionBlock.Outputs; i++)
			{
				outputConnector[i] = 
					new OutputConnectorView((IFBConnector)FunctionBlock.OutputConnectors.GetValue(i));	
			}
		}

		/// <summary>
		/// Fn view specific draw method
		/// </summary>
		/// <param name="gs">graphics settings object</param>
		/// <param name="clientRectangle">visible system screen area</param>
		/// <param name="currentPosition">current cursor position</param>
		public override void Draw(FBDGraphicsSettings gs, Rectangle clientRectangle, Point currentPosition)
		{
			// Captured before the switch. The default case draws the ordinary box from this value,
			// while the terminal cases replace BlockRectangle with the polygon's bounds.
			Rectangle rectangleBlock = FunctionBlock.BlockRectangle;
			SolidBrush functionBlockColor = new SolidBrush(this.GetFunctionBlockColor());
			
			// The _TYPE_FB_ANALOG_OUTPUT_2 type skips its input connectors, and _TYPE_FB_NC skips
			// its output connectors below. Each input's line width is looked up by its connector
			// number.
			if (!FunctionBlock.FunctionBlockType.Equals(FBType._TYPE_FB_ANALOG_OUTPUT_2))
			{
				foreach (InputConnectorView inputConnectorView in inputConnector)
				{
					// Draw the input connectors
					inputConnectorView.Draw(gs, FunctionBlock.GetDrawingLineWidthOfInputConnector(inputConnectorView.AsFBConnector.ConnectorNumber));
				}
			}

			if (!FunctionBlock.FunctionBlockType.Equals(FBType._TYPE_FB_NC))
			{
				foreach (OutputConnectorView outputConnectorView in outputConnector)
				{
					// Draw the output connectors
					outputConnectorView.Draw(gs, FunctionBlock.GetDrawingLineWidthOfOutConnenctor());
				}
			}

			FBType fbType = FunctionBlock.FunctionBlockType;
			// Terminal types get a polygon whose bounding box is written back to BlockRectangle,
			// so later hit tests and text placement use the drawn shape. Every other type gets an
			// outlined and filled box.
			switch (fbType)
			{
				case FBType._TYPE_FB_POINT_CTRL:
				case FBType.INPUT:
				case FBType._TYPE_FB_NC:
				case FBType.ANALOGINPUT:
				case FBType._TYPE_FB_ANALOG_INPUT_2:
					// Terminal - Input Block (Box shape)
					rectBlock = this.DrawInputBlock(gs, clientRectangle, currentPosition);
					// Rectangle is a struct, so this stores the same value as the direct
					// assignment in the output case.
					FunctionBlock.BlockRectangle = new Rectangle(rectBlock.X, rectBlock.Y, rectBlock.Width, rectBlock.Height);
					break;
				case FBType.OUTPUT:
				case FBType._TYPE_FB_ANALOG_OUTPUT_2:
				case FBType._TYPE_FB_DINT_CONSTANT:
					// Terminal - Output Block (Right arrow shape)
					rectBlock = DrawOutputBlock(gs, clientRectangle, currentPosition);
					FunctionBlock.BlockRectangle = rectBlock;
					break;
				default: // for normal one
					// /Normal Block
					gs.Graphics.DrawRectangle(gs.GetDrawingPen(functionBlock), rectangleBlock);
					gs.Graphics.FillRectangle(functionBlockColor, rectangleBlock);
					// Ordinary blocks record their box height. Terminal shapes set
					// FunctionBlockHeight inside their own draw methods.
					functionBlock.FunctionBlockHeight = rectangleBlock.Height;
					break;
			}

		    // These text steps run after the switch because they read rectBlock and BlockRectangle
		    // as just updated.
		    this.DrawDeviceAddress(gs);
		    this.DrawComment(gs);
		    this.DrawBlockSymbols(gs);
		    
			if (this.IsSelected)
			{
				this.DrawSelectedMarks(gs.Graphics);
			}

			// Hook that does nothing here, so subclasses can paint a monitored value.
			this.DrawMonitoredValue(gs);
			// Hover detection runs only in edit mode, so in other modes the hover fields keep
			// whatever the last edit-mode draw left in them.
			if (gs.EditMode == EnumEditorMode.Edit)
			{
				this.DrawHoverRectangle(gs.Graphics, currentPosition);
			}

			// This is the online path for type-specific data.
			// DrawFunctionBlockSpecificIformationData handles the offline case and additionally
			// requires connector validation.
			if (functionBlock.IsValidParameterInSimulation && GlobalFunctions.EditorMode != EnumEditorMode.Offline
				&& fbType != FBType._TYPE_FB_NC && fbType != FBType._TYPE_FB_ANALOG_OUTPUT_2)
			{
				this.DrawFunctionBlockSpecificIformation(gs);
			}
		}

		/// <summary>
		/// While simulation runs, the listed pause, semaphore and task types are always gray. Any
		/// other type is gray when its connectors fail validation or its parameters are invalid,
		/// and light green (201,255,147) otherwise. When simulation is not running, the user's
		/// preference colour is used.
		/// </summary>
		private Color GetFunctionBlockColor()
		{
			Color color;
			if (GlobalFunctions.IsSimulationRunning)
			{
				switch (functionBlock.FunctionBlockType)
				{
					case FBType._TYPE_FB_PAUSE:
					case FBType._TYPE_FB_SEMAPHORE_TAKE:
					case FBType._TYPE_FB_SEMAPHORE_GIVE:
					case FBType._TYPE_FB_SEMAPHORE_TAKE_2:
					case FBType._TYPE_FB_SEMAPHORE_GIVE_2:
					case FBType._TYPE_FB_TASK_ACTIVATION:
					case FBType._TYPE_FB_TASK_ACTIVATION_2:
					case FBType._TYPE_FB_TASK_DEACTIVATION:
					case FBType._TYPE_FB_TASK_SUSPEND:
					case FBType._TYPE_FB_TASK_RESUME:
						color = Color.Gray;
						break;
					default:
						if (!this.ValidateFunctionBlockData(functionBlock))
							color = Color.Gray;
						else if (!functionBlock.IsValidParameterInSimulation)
							color = Color.Gray;
						else
							color = Color.FromArgb(201, 255, 147);
						break;
				}
			}
			else
			{
				color = WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.FunctionBlockColor;
			}
			return color;
		}

		/// <summary>
		/// Offline counterpart of the check at the end of Draw. It paints type-specific data only
		/// when the parameters are valid, the editor is offline and the connectors validate.
		/// </summary>
		public override void DrawFunctionBlockSpecificIformationData(FBDGraphicsSettings gs)
		{
			if (functionBlock.IsValidParameterInSimulation && GlobalFunctions.EditorMode == EnumEditorMode.Offline 
				&& this.ValidateFunctionBlockData(functionBlock))
			{
				this.DrawFunctionBlockSpecificIformation(gs);
			}
		}

		/// <summary>
		/// The type test reads AsFunctionBlock, while validation runs on the argument. Every caller
		/// here passes this view's own block. _TYPE_FB_NC and _TYPE_FB_ANALOG_OUTPUT_2 count as
		/// valid without calling ValidateFBConnectors.
		/// </summary>
		public bool ValidateFunctionBlockData(IFunctionBlock functionBlock)
		{
			//The following function block does not need to be validated
			bool isValid = true;
			if (AsFunctionBlock.FunctionBlockType != FBType._TYPE_FB_NC &&
			    AsFunctionBlock.FunctionBlockType != FBType._TYPE_FB_ANALOG_OUTPUT_2)
			{
				isValid = functionBlock.ValidateFBConnectors();
			}
			return isValid;
		}

		/// <summary>
		/// Terminal - Input Block (like box)
		/// Draw the input terminal block
		/// </summary>
		private Rectangle DrawInputBlock(FBDGraphicsSettings gs, Rectangle clientRectangle, Point currentPosition)
		{
			SolidBrush brush = null;

			// Five-point arrow pointing right, built from the model rectangle and lifted by
			// offSet. For example, Left 100, Top 50, Right 160 and Height 60 give the points
			// (100,54), (153,54), (160,64), (153,74) and (100,74), a width of 60 and a height of
			// 20, so the method returns (100,54,60,20).
			Rectangle rectangle = functionBlock.GetBlockRectangle();

			brush = this.SetInputOutputTerminalsColor(brush);

			int offSet = 16;
			
			Point startPosition = new Point(rectangle.Left, rectangle.Top + rectangle.Height / 3 - offSet);
			Point midPoint1 = new Point(rectangle.Right - 7, rectangle.Top + rectangle.Height / 3 - offSet);

			Point midPoint2 = new Point(rectangle.Right, rectangle.Top + rectangle.Height / 2 - offSet);

			Point midPoint3 = new Point(rectangle.Right - 7, rectangle.Bottom - rectangle.Height / 3 - offSet);
			Point endPosition = new Point(rectangle.Left, rectangle.Bottom - rectangle.Height / 3 - offSet);

			// For _TYPE_FB_NC the shape is inset 5 px horizontally and 3 px vertically at each
			// corner, and it is filled with the line divider colour instead of the terminal
			// colour.
			if (functionBlock.FunctionBlockType == FBType._TYPE_FB_NC)
			{
				brush.Color = WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.LineDividerColor;

                int nYExtMove = 0;
                startPosition = new Point(startPosition.X + 5, startPosition.Y + 3);
                midPoint1 = new Point(midPoint1.X - 5, midPoint1.Y + 3);
                midPoint2 = new Point(midPoint2.X - 5, midPoint2.Y - nYExtMove);
                midPoint3 = new Point(midPoint3.X - 5, midPoint3.Y - 3);
                endPosition = new Point(endPosition.X + 5, endPosition.Y - 3);

            }

            Point[] points = new Point[] { startPosition, midPoint1, midPoint2, midPoint3, endPosition };

			// Width runs from the left edge to the arrow tip, and height runs from the top edge to
			// the bottom edge. The height is also stored on the block as FunctionBlockHeight.
			int width = midPoint2.X - startPosition.X;
			int height = endPosition.Y - startPosition.Y;
			functionBlock.FunctionBlockHeight = height;

			gs.Graphics.DrawPolygon(gs.GetDrawingPen(FunctionBlock), points);
			gs.Graphics.FillPolygon(brush, points);

			if (functionBlock.FunctionBlockType == FBType._TYPE_FB_NC)
			{
				Rectangle inputBlockRect = new Rectangle(startPosition.X - 10, midPoint1.Y - 20, width + 5, height); // 20: Y Axis 15 and additional offset 5.

				inputBlockRect = ((Plug)functionBlock).SourceFB.BlockRectangle;
				foreach (IFBConnector outConnector in ((Plug)functionBlock).SourceFB.OutputConnectors)
				{
					inputBlockRect = ((OutputConnector)outConnector).ConnectorRectangle;
				}

				Size terminalBlockSize = new Size(inputBlockRect.Size.Width + ScreenConstants.BlockOffset / 2, inputBlockRect.Size.Height + ScreenConstants.BlockOffset);

				Point terminalBlockLocation = new Point(inputBlockRect.X, inputBlockRect.Y - ScreenConstants.BlockOffset);
				Rectangle rectTerminal = new Rectangle(terminalBlockLocation, terminalBlockSize);
				// For _TYPE_FB_NC, midPoint1.Y equals startPosition.Y after the inset, so the
				// returned top matches the polygon's top edge.
				return new Rectangle(startPosition.X, midPoint1.Y, width, height);
			}
			else
				return new Rectangle(startPosition.X, startPosition.Y, width, height);
		}

		/// <summary>
		/// Terminal - Output Block
		/// Draw the output terminal block
		/// </summary>
		private Rectangle DrawOutputBlock(FBDGraphicsSettings gs, Rectangle clientRectangle, Point currentPosition)
		{
			SolidBrush brush = null;

			// Six-point shape with an arrow tip on both sides. With Left 100, Top 50, Right 160
			// and Height 60, the points are (100,64), (107,54), (153,54), (160,64), (153,74) and
			// (107,74), the width is 60 and the height is 74-54=20.
			Rectangle rectangle = functionBlock.GetBlockRectangle();

			brush = this.SetInputOutputTerminalsColor(brush);

			int offSet = 16;

			Point startPosition = new Point(rectangle.Left, rectangle.Top + rectangle.Height / 2 - offSet);
			Point midPoint1 = new Point(rectangle.Left + 7, rectangle.Top + rectangle.Height / 3 - offSet);
			Point midPoint2 = new Point(rectangle.Right - 7, rectangle.Top + rectangle.Height / 3 - offSet);
			Point midPoint3 = new Point(rectangle.Right, rectangle.Top + rectangle.Height / 2 - offSet);
			Point midPoint4 = new Point(rectangle.Right - 7, rectangle.Bottom - rectangle.Height / 3 - offSet);
			Point endPosition = new Point(rectangle.Left + 7, rectangle.Bottom - rectangle.Height / 3 - offSet);

			// For _TYPE_FB_ANALOG_OUTPUT_2 the left tip moves 10 px right and the other points
			// move 5 px left, giving a width of 155-110=45 in the example above. The return then
			// moves X back 10 px and adds 10 to the width, so the box becomes (100,54,55,20).
			if (functionBlock.FunctionBlockType == FBType._TYPE_FB_ANALOG_OUTPUT_2)
			{
				brush.Color = WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.LineDividerColor;
                
                int nYExtMove = 0;
                startPosition = new Point(startPosition.X + 10, startPosition.Y - nYExtMove);
                midPoint1 = new Point(midPoint1.X - 5, midPoint1.Y + 3);
                midPoint2 = new Point(midPoint2.X - 5, midPoint2.Y + 3);
                midPoint3 = new Point(midPoint3.X - 5, midPoint3.Y - nYExtMove);
                midPoint4 = new Point(midPoint4.X - 5, midPoint4.Y - 3);
                endPosition = new Point(endPosition.X - 5, endPosition.Y - 3);
            }

            Point[] points = { startPosition, midPoint1, midPoint2, midPoint3, midPoint4, endPosition };

			int width = midPoint3.X - startPosition.X;
			int height = endPosition.Y - midPoint1.Y;

			functionBlock.FunctionBlockHeight = height;
			gs.Graphics.DrawPolygon(gs.GetDrawingPen(FunctionBlock), points);
			gs.Graphics.FillPolygon(brush, points);
			
			if (functionBlock.FunctionBlockType == FBType._TYPE_FB_ANALOG_OUTPUT_2)
			{
				return new Rectangle(startPosition.X - 10, midPoint1.Y, width + 10, height);
			}
			else
				return new Rectangle(startPosition.X, midPoint1.Y, width, height);
		}

		/// <summary>
		/// Every branch returns a new brush. During simulation an invalid terminal falls to
		/// GetFunctionBlockColor. Terminal types are not in that method's gray list and fail the
		/// same validation checks there, so the result is gray.
		/// </summary>
		private SolidBrush SetInputOutputTerminalsColor(SolidBrush brush)
		{
			if (GlobalFunctions.IsSimulationRunning)
			{
				if (ValidateFunctionBlockData(functionBlock) && functionBlock.IsValidParameterInSimulation)
					brush = new SolidBrush(WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.TerminalsColor);
				else
					brush = new SolidBrush(GetFunctionBlockColor());
			}
			else
			{
				brush = new SolidBrush(WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.TerminalsColor);
			}
			return brush;
		}

		/// <summary>
		/// tool tip draw method
		/// </summary>
		/// <param name="gs">graphics settings object</param>
		/// <param name="currentPosition">current cursor position</param>
		/// <param name="isConnectorTooltip">connector tooltip flag</param>
		public override void DrawToolTip(FBDGraphicsSettings gs, Point currentPosition, bool isConnectorTooltip)
		{
			//Avoiding tooltip for Terminal_in and Terminal_out Functional Blocks
			if (FunctionBlock.FunctionBlockType == FBType._TYPE_FB_NC ||
				FunctionBlock.FunctionBlockType == FBType._TYPE_FB_ANALOG_OUTPUT_2)
			{
				return;
			}

			Rectangle rectangleBlock = FunctionBlock.BlockRectangle;
			IFBConnector hoverConnector = GetHoveredConnector();

			Font font = gs.FBDFont;
			StringFormat strFormatCenter = FBDGraphicsSettings.Settings.GetStringFormat();
			
			// IsAnyConnectorHovered reflects the last DrawHoverRectangle call, so connector
			// tooltips need an edit-mode draw to have run first.
			if (rectangleBlock.Contains(currentPosition) || IsAnyConnectorHovered)
			{
				Screen screen = Screen.FromRectangle(rectangleBlock);
				int X = currentPosition.X;
				int Y = currentPosition.Y;
				
				// If it is too close to right edge of the screen change the offset x
				if (screen.Bounds.Width - X < 150)
				{
					X -= 100;
				}

				// If it is too close to bottom edge of the screen change the offset y
				if (screen.Bounds.Height - Y < 225)
				{
					Y -= 50;
				}
				
				// To place the toolip infront of cursor
				if (Cursor.Current != null)
				{
					X += Cursor.Current.Size.Width * 2;
					Y += Cursor.Current.Size.Height;
				}

				// A separate instance of the same block type is requested from the provider, and
				// it supplies the name and display text for the block tooltip.
				IFunctionBlock fn = FBProvider.Instance.GetFBFunctionBlock(this.FunctionBlock.FunctionBlockType, this.FunctionBlock.BlockRectangle.Location);
				string strToolTipText = string.Empty;
				if(IsAnyConnectorHovered)
				{
				    if(hoverConnector.IsInputConnector)
				    {
				        // The connector number is passed plus one, the same convention
				        // DrawDeviceAddress uses for the _TYPE_FB_NC parameter name.
				        strToolTipText = FunctionBlock.GetParameterNameForInputConnector(hoverConnector.ConnectorNumber+1);
				    }
				    else
				    {
				        strToolTipText = FunctionBlock.GetParameterNameForOutPutConnector();
				    }
				}
				else
				{
					strToolTipText = fn.FunctionBlockName + " (" + fn.FunctionBlockDisplayText + ")";
				}

				// The text is measured with the unscaled font and then multiplied by the zoom
				// factor, matching the zoomed font used to draw it below.
				SizeF required = GetRequiredSpaceForString(gs, strToolTipText);

				// Added for the zooming of the tool tip
				required.Height *= WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor;
				required.Width *= WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor;

				// This rectangle is empty here, so strX starts at 0 and any non-empty text gives
				// diff = width/2. For a 120 px width, strX becomes -60 and the box's left edge is
				// X-60, which centres the box on X. Text narrower than 90 px moves a further 30 px
				// left.
				Rectangle rectangleEnclosingCommentText = new Rectangle();

				int strX = rectangleEnclosingCommentText.X;

				// To adjust the the position of tooltip, so that it won't go out of the screen
				if (required.Width  > rectangleEnclosingCommentText.Width)
				{
					int diff = (int)(required.Width - rectangleEnclosingCommentText.Width) / 2;
					strX = strX - diff;
				}

				if (required.Width  < 90)// For small strings x position is reducced
				{
					X = X - 30;
				}
				
				// Pen for drawing border for tooltip
				Pen pen1 = new Pen(Brushes.DimGray);	
				pen1.Width = 1;
				// Rectangle with require size, to accommodate the text
				rectangleEnclosingCommentText = new Rectangle
						(
						new Point(X - Math.Abs(strX), Y - 10),
						new Size((int)required.Width + 2, (int)required.Height + 2)
						);

				GraphicsPath gPath = new GraphicsPath();
				pen1.EndCap = pen1.StartCap = System.Drawing.Drawing2D.LineCap.Round;

				// Each corner gets a quarter arc in a 4x4 box, giving a radius of about 2 px.
				// CloseAllFigures joins the four arcs into a rounded border.
				gPath.AddArc(rectangleEnclosingCommentText.X, rectangleEnclosingCommentText.Y, 4, 4, 180, 90);
				gPath.AddArc(rectangleEnclosingCommentText.X + rectangleEnclosingCommentText.Width - 2, rectangleEnclosingCommentText.Y, 4, 4, 270, 90);
				gPath.AddArc(rectangleEnclosingCommentText.X + rectangleEnclosingCommentText.Width - 2, rectangleEnclosingCommentText.Y + rectangleEnclosingCommentText.Height - 2, 4, 4, 0, 90);
				gPath.AddArc(rectangleEnclosingCommentText.X, rectangleEnclosingCommentText.Y + rectangleEnclosingCommentText.Height - 2, 4, 4, 90, 90);
				gPath.CloseAllFigures();

				gs.Graphics.FillPath(new SolidBrush(Color.Snow), gPath);
				gs.Graphics.DrawPath(pen1, gPath);

				// Moves the text 2 px down inside the border drawn above.
				rectangleEnclosingCommentText.Y += 2;

				font = new Font(font.FontFamily, font.Size * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor, font.Unit); 
				gs.Graphics.DrawString(strToolTipText, font, gs.NormalTextColorBrush, rectangleEnclosingCommentText, strFormatCenter);
			}
		}

		/// <summary>
		/// draw Comment of the functional Block
		/// </summary>
		/// <param name="gs"></param>
		public virtual void DrawComment(FBDGraphicsSettings gs)
		{
			// Comments are skipped entirely when the graphics settings hide them.
			if (!gs.ShowComment)
				return;

			Font font = FBDGraphicsSettings.Settings.FBDFont;
			StringFormat strFormatCenter = FBDGraphicsSettings.Settings.GetStringFormat();

			// NOTE: Resizing the font based on the FBDpreference window 
			font = new Font(font.FontFamily, font.Size * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor, font.Unit);

			// Comment of the Variable is extracted, by this we can change the name also
			string commentText = GetComment(this.FunctionBlock.OperandStructure.AllocationNumber);

			//Get the size of the string
			var stringSize = gs.Graphics.MeasureString(commentText, font);
			
			int strX = this.GetXCoOrdinate(stringSize);

			Rectangle rectangleEnclosingCommentText;

			// Terminal types place the comment 18 px above the drawn polygon, which depends on
			// rectBlock from the current Draw. Other types place it directly above StartPosition.
			// Both widen the box by two BlockOffsets on top of the measured text width.
			if (this.IsFBTypeTerminal())
			{
				rectangleEnclosingCommentText = new Rectangle(strX,
																rectBlock.Top - (int)stringSize.Height - 18,
																(int)stringSize.Width + 2 * ScreenConstants.BlockOffset,
																(int)stringSize.Height);
			}
			else
			{
				rectangleEnclosingCommentText = new Rectangle(strX,
																functionBlock.StartPosition.Y - (int)stringSize.Height,
																(int)stringSize.Width + 2 * ScreenConstants.BlockOffset,
																(int)stringSize.Height);
			}
			gs.Graphics.DrawString(commentText, font, gs.BlockCommentBrush, rectangleEnclosingCommentText, strFormatCenter);
		}

		/// <summary>
		/// Only these six types count as terminals. _TYPE_FB_NC and _TYPE_FB_ANALOG_OUTPUT_2 are
		/// excluded, and each caller tests for them separately.
		/// </summary>
		private bool IsFBTypeTerminal()
		{
			bool isTerminal = false;
			if (FunctionBlock.FunctionBlockType == FBType.INPUT ||
				FunctionBlock.FunctionBlockType == FBType.OUTPUT ||
				FunctionBlock.FunctionBlockType == FBType._TYPE_FB_POINT_CTRL ||
				FunctionBlock.FunctionBlockType == FBType.ANALOGINPUT ||
				FunctionBlock.FunctionBlockType == FBType._TYPE_FB_ANALOG_INPUT_2 ||
				FunctionBlock.FunctionBlockType == FBType._TYPE_FB_DINT_CONSTANT)
			{
				isTerminal = true;
			}
			return isTerminal;
		}

		/// <summary>
		/// Draw the Monitored value Box above the FN
		/// </summary>
		/// <param name="gs"></param>
		public virtual void DrawMonitoredValue(FBDGraphicsSettings gs)
		{
		}

		/// <summary>
		/// draw device address of the FN
		/// </summary>
		/// <param name="gs"></param>
		public virtual void DrawDeviceAddress(FBDGraphicsSettings gs)
		{
			Font font = FBDGraphicsSettings.Settings.FBDFont;
			font = new Font(font.FontFamily, font.Size * WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor, font.Unit);

			StringFormat strFormatCenter = FBDGraphicsSettings.Settings.GetStringFormat();
			// The text is the tag name when tag names are shown and one exists, otherwise the
			// allocation number (see GetOperandString).
			string strDeviceAddr = GetOperandString(FunctionBlock.OperandStructure.AllocationNumber);

			// Get the size of the string
			var stringSize = gs.Graphics.MeasureString(strDeviceAddr, font);

			int strX = this.GetXCoOrdinate(stringSize);

			Rectangle rectangleEnclosingCommentText;

			// _TYPE_FB_NC and _TYPE_FB_ANALOG_OUTPUT_2 blocks are cast to PlugSocketEntity, so
			// they must be that type or the cast throws. Both label the block from its linked
			// source or destination block.
			if(FunctionBlock.FunctionBlockType.Equals(FBType._TYPE_FB_NC) || FunctionBlock.FunctionBlockType.Equals(FBType._TYPE_FB_ANALOG_OUTPUT_2))
			{
				int additionalOffset = 7;
				int topOffset = 0;
				if (FunctionBlock.FunctionBlockType.Equals(FBType._TYPE_FB_NC))
				{
					// The _TYPE_FB_NC label is the destination block's allocation number, a slash
					// and the name of the destination input connector, optionally preceded by the
					// tag name on its own line.
					string connectorName = ((PlugSocketEntity) FunctionBlock).DestinationFB.GetParameterNameForInputConnector(((PlugSocketEntity) FunctionBlock).ConnectorNumber + 1);
					string tagName = string.Empty;
					string allocationNo = ((PlugSocketEntity) FunctionBlock).DestinationFB.OperandStructure.AllocationNumber;
					if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.ShowFBDTagName)
					{
						tagName = SymbolTable.GetTagName(allocationNo);

						// A tag that is empty or equal to the allocation number is dropped. A real
						// tag adds a line break, and then the box rises 4 px (additionalOffset 7
						// becomes 3) and grows 2 px taller (topOffset) to fit the second line.
						if (!string.IsNullOrEmpty(tagName) && !tagName.Equals(allocationNo))
						{
							tagName += "\n";
							additionalOffset = 3;
							topOffset = 2;
						}
						else
						{
							tagName = string.Empty;
						}
					}
					strDeviceAddr = tagName + ((PlugSocketEntity)FunctionBlock).DestinationFB.OperandStructure.AllocationNumber + "/" + connectorName;
					stringSize = gs.Graphics.MeasureString(strDeviceAddr, font);
					strX = this.GetXCoOrdinate(stringSize);
				}
				else
				{
					// _TYPE_FB_ANALOG_OUTPUT_2 labels itself with the source block's operand
					// string.
					strDeviceAddr = GetOperandString(((PlugSocketEntity)FunctionBlock).SourceFB.OperandStructure.AllocationNumber);
					stringSize = gs.Graphics.MeasureString(strDeviceAddr, font);
					strX = this.GetXCoOrdinate(stringSize);
				}
				// The destination block's tag-name length widens the box for both plug types.
				int tagLen = SymbolTable.GetTagName(((PlugSocketEntity)FunctionBlock).DestinationFB.OperandStructure.AllocationNumber).Length;
				// The box starts 18 px above the polygon (25 minus 7) and its height is the gap
				// from StartPosition down to the polygon's top.
				rectangleEnclosingCommentText = new Rectangle(strX, 
														rectBlock.Top - 25 + additionalOffset,
														(int)stringSize.Width + 2 * (ScreenConstants.BlockOffset + (tagLen + 10)),
														rectBlock.Top - functionBlock.StartPosition.Y + topOffset);
			}
			else
			{
				if(IsFBTypeTerminal())
				{
					int additionalOffset = 7;
					rectangleEnclosingCommentText = new Rectangle(strX, 
						rectBlock.Top - 25 + additionalOffset,
						(int)stringSize.Width + 2 * (ScreenConstants.BlockOffset + strDeviceAddr.Length),
						rectBlock.Top - functionBlock.StartPosition.Y);
				}
				else
				{
					// Ordinary blocks get the band between StartPosition and the top of the box.
					// The text length in characters is added to the width as extra pixels.
					rectangleEnclosingCommentText = new Rectangle(strX,
						functionBlock.StartPosition.Y,
						(int)stringSize.Width + 2 * ScreenConstants.BlockOffset + strDeviceAddr.Length,
						FunctionBlock.BlockRectangle.Top - functionBlock.StartPosition.Y);
				}
			}
			gs.Graphics.DrawString(strDeviceAddr, font, gs.DeviceAddressBrush, rectangleEnclosingCommentText, strFormatCenter);
		}

		/// <summary>
		/// draw block symbols
		/// </summary>
		/// <param name="gs"></param>
		public virtual void DrawBlockSymbols(FBDGraphicsSettings gs)
		{
			// Terminal and plug-like types show no symbol text.
			if (IsFBTypeTerminal() || this.FunctionBlock.FunctionBlockType == FBType._TYPE_FB_NC || this.FunctionBlock.FunctionBlockType == FBType._TYPE_FB_ANALOG_OUTPUT_2)
			{
				return;	
			}

			Rectangle blockRectangle = FunctionBlock.BlockRectangle;
			// The symbol is laid out in the upper half of the box. The data type symbol, when the
			// block has one, goes 10 px lower in the same half-height band.
			blockRectangle.Height /= 2;
			// The font size follows the page scale so the symbol keeps its size relative to the
			// zoomed drawing.
			Font fnt = new Font("Calibri", 5.8f * gs.Graphics.PageScale, FontStyle.Regular);
			StringFormat strFormatCenter = FBDGraphicsSettings.Settings.GetStringFormat();

			gs.Graphics.DrawString(FunctionBlock.BlockSymbol, fnt, gs.NormalTextColorBrush, blockRectangle, strFormatCenter);
			if (FunctionBlock.DataType != EnumDataTypes.NoDataType)
			{
				blockRectangle.Offset(0, 10);
				gs.Graphics.DrawString(FunctionBlock.GetDataTypeSymbol(), fnt, gs.NormalTextColorBrush, blockRectangle, strFormatCenter);
			}
		}

		/// <summary>
		/// draw red dots on FN
		/// </summary>
		/// <param name="graphicsObject"></param>
		protected void DrawSelectedMarks(Graphics graphicsObject)
		{
	
			SolidBrush brushColor = new SolidBrush(Color.Red);
			Pen borderColor = new Pen(Brushes.Black, FBDGraphicsSettings.Settings.LineWidth);

			Rectangle rectangleFN;
			// Terminal and plug-like types mark the polygon bounds from the last Draw, and other
			// types mark the model box.
			if(IsFBTypeTerminal() || this.FunctionBlock.FunctionBlockType == FBType._TYPE_FB_NC || this.FunctionBlock.FunctionBlockType == FBType._TYPE_FB_ANALOG_OUTPUT_2)
			{	
				rectangleFN = rectBlock;
			}
			else
			{
				rectangleFN = FunctionBlock.BlockRectangle;
			}

			Rectangle rectangle = new Rectangle();
			
			// Top-Left Covers
			rectangle = new Rectangle( new Point(rectangleFN.Left, rectangleFN.Top), new Size(1, 1));
			rectangle.Inflate(2, 2);
			graphicsObject.DrawRectangle(borderColor, rectangle);
			graphicsObject.FillRectangle(brushColor, rectangle);

			// Top-Right Covers
			rectangle = new Rectangle( new Point(rectangleFN.Right, rectangleFN.Top), new Size(1, 1));
			rectangle.Inflate(2, 2);
			graphicsObject.DrawRectangle(borderColor, rectangle);
			graphicsObject.FillRectangle(brushColor, rectangle);

			// Bottom-Left Covers
			rectangle = new Rectangle( new Point(rectangleFN.Left, rectangleFN.Bottom), new Size(1, 1));
			rectangle.Inflate(2, 2);
			graphicsObject.DrawRectangle(borderColor, rectangle);
			graphicsObject.FillRectangle(brushColor, rectangle);
			
			// Bottom-Right Covers
			rectangle = new Rectangle( new Point(rectangleFN.Right, rectangleFN.Bottom), new Size(1, 1));
			rectangle.Inflate(2, 2);
			graphicsObject.DrawRectangle(borderColor, rectangle);
			graphicsObject.FillRectangle(brushColor, rectangle);
		}

		/// <summary>
		/// highlights connectors when mouse is hover on them
		/// This also gets the hover connector object
		/// </summary>
		/// <param name="graphicsObject">Graphics</param>
		/// <param name="currentPosition">cursor position</param>
		public void DrawHoverRectangle(Graphics graphicsObject, Point currentPosition)
		{
			FBType fbType;
			// The type test sits inside the loop, so _TYPE_FB_NC and _TYPE_FB_ANALOG_OUTPUT_2 exit
			// at their first connector. A block of those types with no connectors reaches the
			// reset at the end instead.
			foreach (InputConnector connector in functionBlock.InputConnectors)
			{
				fbType = functionBlock.FunctionBlockType;
				// for nc and out block we are not drawing hover rectangle this is to avoid, highlihting
				if (fbType.Equals(FBType._TYPE_FB_ANALOG_OUTPUT_2) || fbType.Equals(FBType._TYPE_FB_NC))
				{
					// we set this flag to false to avoid displaying tool tip for terminal out and terminal in functional blocks
					this.isAnyConnectorHovered = false;
					return;
				}

				Rectangle connectorRectangle = connector.ConnectorRectangle;
				// The input hit area extends half a BlockOffset to the left and a full BlockOffset
				// upward from the connector rectangle.
				Point point = new Point(connectorRectangle.X - ScreenConstants.BlockOffset / 2, connectorRectangle.Y - ScreenConstants.BlockOffset);
				Size size = new Size(connectorRectangle.Size.Width + ScreenConstants.BlockOffset / 2, connectorRectangle.Size.Height + ScreenConstants.BlockOffset);
				
				Rectangle rectangleAroundConnector = new Rectangle(point, size);
				// The first match wins, and inputs are checked before outputs. The matched
				// connector, its area and the hover flag are stored for DrawToolTip and the
				// getters.
				if (rectangleAroundConnector.Contains(currentPosition))
				{
					this.hoveredRectangle = rectangleAroundConnector;
					this.hoveredConnector = connector;
					graphicsObject.DrawRectangle(new Pen(Brushes.DarkBlue, FBDGraphicsSettings.Settings.LineWidth), rectangleAroundConnector);
					this.isAnyConnectorHovered = true;
					return;
				}
			}

			foreach (OutputConnector connector in functionBlock.OutputConnectors)
			{
				fbType = functionBlock.FunctionBlockType;
				// for terminal_out and input blocks we are not drawing hover rectangle this is to avoid, highlihting
				if (fbType.Equals(FBType._TYPE_FB_ANALOG_OUTPUT_2) || fbType.Equals(FBType._TYPE_FB_NC))
				{
					// we set this flag to false to avoid displaying tool tip for terminal out and terminal in functional blocks
					this.isAnyConnectorHovered = false;
					return;
				}

				Rectangle connectorRectangle = connector.ConnectorRectangle;
				// The output hit area is not shifted left. It grows half a BlockOffset to the
				// right and a full BlockOffset upward.
				Point point = new Point(connectorRectangle.X, connectorRectangle.Y - ScreenConstants.BlockOffset);
				Size size = new Size(connectorRectangle.Size.Width + ScreenConstants.BlockOffset / 2, connectorRectangle.Size.Height + ScreenConstants.BlockOffset);
				
				Rectangle rectangleAroundConnector = new Rectangle(point, size);
				
				if (rectangleAroundConnector.Contains(currentPosition))
				{
					this.hoveredRectangle = rectangleAroundConnector;
					this.hoveredConnector = connector;
					graphicsObject.DrawRectangle(new Pen(Brushes.DarkBlue, FBDGraphicsSettings.Settings.LineWidth), rectangleAroundConnector);
					this.isAnyConnectorHovered = true;
					return;
				}
			}
			
			// Nothing is hovered, so all three pieces of hover state are cleared together.
			this.hoveredRectangle = new Rectangle();
			this.hoveredConnector = null;
			this.isAnyConnectorHovered = false;
		}

		public virtual void DrawFunctionBlockSpecificIformation(FBDGraphicsSettings gs)
		{
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// function block property
		/// </summary>
		public IFunctionBlock FunctionBlock
		{
			// Returns the same field the class uses internally. Assigning a new block does not
			// rebuild the connector view arrays, which still wrap the connectors of the block
			// given to the constructor.
			get { return functionBlock; }
			set { functionBlock = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// getter method to get the selected connector
		/// returns the hovered connector 
		/// </summary>
		/// <returns>IFBConnector</returns>
		public override IFBConnector GetHoveredConnector()
		{
			// Holds the connector found by the last DrawHoverRectangle, or null when none was
			// found or none has run yet.
			return this.hoveredConnector;
		}

		/// <summary>
		/// getter method to get the selected connector
		/// returns the hovered rectangle 
		/// </summary>
		/// <returns></returns>
		public override Rectangle GetHoverRectangle()
		{
			return this.hoveredRectangle;
		}

		/// <summary>
		/// Change the simulation state
		/// </summary>
		public override void ToggleSimulationState()
		{
			// Flips the first current value between 0 and 1. Any other value is left unchanged.
			if (functionBlock.CurrentValue[0] == 0)
			{
				functionBlock.CurrentValue[0] = 1;
			}
			else if (functionBlock.CurrentValue[0] == 1)
			{
				functionBlock.CurrentValue[0] = 0;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// checks whether the point lies in the rectangle
		/// </summary>
		/// <param name="rectangle">Rectangle</param>
		/// <param name="x">x co ordinate</param>
		/// <param name="y">y co ordinate</param>
		/// <returns>returns true if the point is inside</returns>
		private bool IsInRectangle(Rectangle rectangle, int x, int y)
		{
			return rectangle.Contains(x, y);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// measure the size of the string
		/// </summary>
		/// <param name="gs">graphics settings of the object</param>
		/// <param name="message">text to measure</param>
		/// <returns></returns>
		protected SizeF GetRequiredSpaceForString(FBDGraphicsSettings gs, string message)
		{
			// Measures with the unzoomed font, and callers scale the result themselves, as
			// DrawToolTip does with the zoom factor.
			return gs.Graphics.MeasureString(message, gs.FBDFont);
		}

		/// <summary>
		/// get the string of the operands
		/// </summary>
		/// <param name="allocationNumber">device address</param>
		/// <returns></returns>
		internal string GetOperandString(string allocationNumber)
		{
			// The tag name replaces the allocation number only when tag names are shown and the
			// tag is non-empty and different from the allocation number. In every other case the
			// allocation number is returned as given.
			if (WindLDR.Globals.WindLDROptions.WindLDROptionsData.FbdPreferences.ShowFBDTagName)
			{
				string tagName = SymbolTable.GetTagName(allocationNumber);
				if (tagName.Equals(string.Empty) || tagName.Equals(allocationNumber))
					return allocationNumber;

				return string.Format("{0}", tagName);
			}

			return allocationNumber;
		}

		/// <summary>
		/// returns comment of the FN object
		/// </summary>
		/// <param name="allocationNumber">operand address</param>
		/// <returns>comment</returns>
		private string GetComment(string allocationNumber)
		{
			return SymbolTable.GetComment(SymbolTable.GetTagName(allocationNumber));
		}

		/// <summary>
		/// Get the Horizantal point to vertically align the comment about the block
		/// </summary>
		/// <param name="stringSize">Size object</param>
		/// <returns>x co ordinate</returns>
		protected int GetXCoOrdinate(SizeF stringSize)
		{
			// This local hides the rectBlock field, so centring always uses the model's
			// BlockRectangle. For example, a block 60 px wide and text 100 px wide give a
			// reduction of 20, so strX is StartPosition.X - 20. Text no wider than the block
			// starts at StartPosition.X.
			Rectangle rectBlock = functionBlock.BlockRectangle;

			int strX = functionBlock.StartPosition.X;

			if (stringSize.Width > rectBlock.Width)
			{
				int reduceXAxisBy = (int)(stringSize.Width - rectBlock.Width) / 2;
				strX = strX - reduceXAxisBy;
			}

			return strX;
		}
		#endregion
	}
	#endregion
}
