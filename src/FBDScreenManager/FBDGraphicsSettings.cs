/*
 * Holds the pens, brushes, font, drawing surface and edit mode that the FBD screen views share,
 * reached through the single lazily created Settings instance. A host calls SetGraphics before
 * drawing, because the line width properties read DpiX from that Graphics. GetDrawingPen and
 * GetBrushes pick a colour for a block, connector or wire from the block type and the current edit
 * mode. They resolve connectors and wires to their owning block through Circuit.
 * UpateAllProperties copies colours and visibility flags from the FBD preferences, and SetEditMode
 * changes the mode and raises OnEditModeChange.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using Globals.FBD;
using WindLDR.Globals;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using WindLDR.Globals.WindLDROptions;

namespace FBDScreenManager
{
    public class FBDGraphicsSettings
    {
        #region Private attributes

        /// <summary>
        /// Surface every view draws on; it stays null until SetGraphics or the Graphics property
        /// assigns it.
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// Default pen; GetDrawingPen returns this instance itself rather than a copy, so the width
        /// and caps it sets, and any caller's changes, stay on it.
        /// </summary>
        private Pen normalPen;
        /// <summary>
        /// Colour for a monitored or simulated block whose bit is off.
        /// </summary>
        private Pen simulationPen;
        /// <summary>
        /// Colour for a monitored or simulated block whose bit is on.
        /// </summary>
        private Pen executionOnPen;

        private Font font;
        private SolidBrush deviceAddressBrush = new SolidBrush(Color.Black);
        private SolidBrush normalTextColorBrush = new SolidBrush(Color.Black);
        private SolidBrush blockCommentBrush = new SolidBrush(Color.Black);
        private EnumEditorMode editMode;
        /// <summary>
        /// Backing field for Settings; it is created on the first read and reused after that.
        /// </summary>
        private static FBDGraphicsSettings settings;
        /// <summary>
        /// Diagram that maps a connector's ParentFBAllocationNum to its block; it must be set
        /// before a wire pen or a connector needing its block is resolved.
        /// </summary>
        private ICircuitDiagram circuit;
        /// <summary>
        /// Base widths at 96 DPI; LineWidth and AnalogLineWidth scale them by DpiX / 96, so 144 DPI
        /// gives 1.5 and 3.
        /// </summary>
        private const int digitalLineWidth = 1;
        private const int analogLineWidth = 2;
        private bool showFBDTagName = true;
        private bool showComment = true;
        /// <summary>
        /// Form whose BackColor UpateAllProperties sets; it starts as a blank form until
        /// SetGraphics replaces it.
        /// </summary>
        private Form graphicsForm = new Form();

        /// <summary>
        /// Raised only by SetEditMode; assigning EditMode directly changes the mode without
        /// notifying anyone.
        /// </summary>
        public event EventHandler OnEditModeChange;

        #endregion Private attributes

        #region Constructor
        public FBDGraphicsSettings()
        {
            normalPen = new Pen(Brushes.Black, 1.5f);
            simulationPen = new Pen(Brushes.Blue);
            executionOnPen = new Pen(Brushes.Red);
            font = SystemFonts.DefaultFont;
        }

        #endregion Constructor

        #region Properties
        public Pen NormalPen
        {
            get => normalPen;

            set => normalPen = value;
        }

        /// <summary>
        /// Builds a new 8-point Verdana font on every read, so each caller gets its own instance.
        /// </summary>
        public Font FBDFont => new Font("Verdana", 8, FontStyle.Regular);

        public Graphics Graphics
        {
            get => graphics;

            set => graphics = value;
        }

        public Pen ExecutionOnPen
        {
            get => executionOnPen;

            set => executionOnPen = value;
        }

        public Pen SimulationPen
        {
            get => simulationPen;

            set => simulationPen = value;
        }

        public SolidBrush DeviceAddressBrush
        {
            get => deviceAddressBrush;

            set => deviceAddressBrush = value;
        }

        public SolidBrush NormalTextColorBrush
        {
            get => normalTextColorBrush;

            set => normalTextColorBrush = value;
        }

        public SolidBrush BlockCommentBrush
        {
            get => blockCommentBrush;

            set => blockCommentBrush = value;
        }

        /// <summary>
        /// The first read creates the instance and every later read returns that same object.
        /// </summary>
        public static FBDGraphicsSettings Settings => settings ?? (settings = new FBDGraphicsSettings());

        public ICircuitDiagram Circuit
        {
            get => circuit;

            set => circuit = value;
        }

        public EnumEditorMode EditMode
        {
            get => editMode;

            set => editMode = value;
        }

        #region Line width related properties

        public bool ShowFBDTagName
        {
            get => showFBDTagName;

            set => showFBDTagName = value;
        }

        public bool ShowComment
        {
            get => showComment;

            set => showComment = value;
        }

        public Form GraphicsForm
        {
            get => graphicsForm;

            set => graphicsForm = value;
        }

        //some of the diagram is not visible in some scaling factor, so used below code to increase the height and width based
        //on PPI resolution of the monitor
        public float LineWidth => digitalLineWidth * graphics.DpiX / 96f;

        /// <summary>
        /// Reads graphics.DpiX, so Graphics must be assigned first; at 120 DPI this is 2 * 120 / 96
        /// = 2.5.
        /// </summary>
        public float AnalogLineWidth => analogLineWidth * graphics.DpiX / 96f;
        #endregion
        #endregion Properties

        #region Public method

        /// <summary>
        /// Must run before any draw call, since the line widths and every view read this Graphics.
        /// </summary>
        public void SetGraphics(Form drawingForm, Graphics graphics)
        {
            Graphics = graphics;
            GraphicsForm = drawingForm;
        }

        /// <summary>
        /// Returns a new centred, single-line format on each call.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            StringFormat stringFormatObject = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.NoWrap
            };
            return stringFormatObject;
        }

        public void SetEditMode(EnumEditorMode mode)
        {
            editMode = mode;
            OnEditModeChange?.Invoke(this, null);
        }

        /// <summary>
        /// Checks in order: an ANALOGINPUT block always gets normalPen. A plug or socket, cast to
        /// PlugSocketEntity, gets normalPen when its source block is analog and otherwise follows
        /// the mode. Any other block gets normalPen in MODIFY, and in Monitor or Simulation it gets
        /// executionOnPen when its bit is on or simulationPen when off. Any other mode leaves the
        /// fresh black pen.
        /// </summary>
        public Pen GetDrawingPen(IFunctionBlock functionBlock)
        {
            Pen currentPen = new Pen(Brushes.Black);
            if (functionBlock.FunctionBlockType == FBType.ANALOGINPUT)
            {
                currentPen = normalPen;
            }
            else if (functionBlock.FunctionBlockType == FBType.PLUG || functionBlock.FunctionBlockType == FBType.SOCKET)
            {
                if (((PlugSocketEntity)functionBlock).SourceFB.FunctionBlockType == FBType.ANALOGINPUT)
                {
                    currentPen = normalPen;
                }
                else if (editMode == EnumEditorMode.MODIFY)
                {
                    currentPen = normalPen;
                }
                else if (editMode == EnumEditorMode.Monitor || editMode == EnumEditorMode.Simulation)
                {
                    if (functionBlock.IsFunctionBlockBitOn)
                    {
                        currentPen = executionOnPen;
                    }
                    else
                    {
                        currentPen = simulationPen;
                    }
                }
            }
            else if (editMode == EnumEditorMode.MODIFY)
            {
                currentPen = normalPen;
            }
            else if (editMode == EnumEditorMode.Monitor || editMode == EnumEditorMode.Simulation)
            {
                if (functionBlock.IsFunctionBlockBitOn)
                {
                    currentPen = executionOnPen;
                }
                else
                {
                    currentPen = simulationPen;
                }
            }
            // These settings are written onto the chosen pen, which may be a shared field, so they
            // persist after returning.
            currentPen.DashStyle = DashStyle.Solid;
            currentPen.StartCap = LineCap.Round;
            currentPen.EndCap = LineCap.Round;
            // Only a block that is itself ANALOGINPUT gets the thicker width; a plug or socket fed
            // by an analog block keeps LineWidth, so at 96 DPI that is 2 versus 1.
            currentPen.Width = functionBlock.FunctionBlockType == FBType.ANALOGINPUT ? AnalogLineWidth : LineWidth;
            return currentPen;
        }

        public Pen GetDrawingPen(IWire wire)
        {
            // A wire is coloured by the block that owns its source connector, found in Circuit by
            // ParentFBAllocationNum.
            return GetDrawingPen(circuit.GetFunctionBlockForDeviceAddress(wire.SourceConnector.ParentFBAllocationNum));
        }

        /// <summary>
        /// Follows the same decision order as GetDrawingPen but for connectors, returning the brush
        /// of the chosen pen. The connector's block, needed for the plug or socket source type and
        /// for the on/off bit, is looked up in Circuit each time. Modes other than MODIFY, Monitor
        /// and Simulation keep black.
        /// </summary>
        public Brush GetBrushes(IFBConnector connector)
        {
            Brush connectorBrush = Brushes.Black;
            if (connector.FunctionBlockType == FBType.ANALOGINPUT)
            {
                connectorBrush = normalPen.Brush;
            }
            else if (connector.FunctionBlockType == FBType.PLUG || connector.FunctionBlockType == FBType.SOCKET)
            {
                if (((PlugSocketEntity)circuit.GetFunctionBlockForDeviceAddress(connector.ParentFBAllocationNum)).SourceFB.FunctionBlockType == FBType.ANALOGINPUT)
                {
                    connectorBrush = normalPen.Brush;
                }
                else
                {
                    if (editMode == EnumEditorMode.MODIFY)
                    {
                        connectorBrush = normalPen.Brush;
                    }
                    else if (editMode == EnumEditorMode.Monitor || editMode == EnumEditorMode.Simulation)
                    {
                        if (circuit.GetFunctionBlockForDeviceAddress(connector.ParentFBAllocationNum).IsFunctionBlockBitOn)
                        {
                            connectorBrush = connectorBrush = executionOnPen.Brush;
                        }
                        else
                        {
                            connectorBrush = simulationPen.Brush;
                        }
                    }
                }
            }
            else if (editMode == EnumEditorMode.MODIFY)
            {
                connectorBrush = normalPen.Brush;
            }
            else if (editMode == EnumEditorMode.Monitor || editMode == EnumEditorMode.Simulation)
            {
                if (circuit.GetFunctionBlockForDeviceAddress(connector.ParentFBAllocationNum).IsFunctionBlockBitOn)
                {
                    connectorBrush = connectorBrush = executionOnPen.Brush;
                }
                else
                {
                    connectorBrush = simulationPen.Brush;
                }
            }
            return connectorBrush;
        }

        public Brush GetBrushes(IWire wire)
        {
            // A wire takes the brush of its source connector, so it matches the block that drives
            // it.
            return GetBrushes(wire.SourceConnector);
        }

        #region set Diagram Properties
        /// <summary>
        /// Replaces the three text brushes with new ones from the FBD preferences and updates the
        /// background and visibility flags; graphicsForm must not be null.
        /// </summary>
        public void UpateAllProperties()
        {
            DeviceAddressBrush = new SolidBrush(WindLDROptionsData.FbdPreferences.DeviceAddressColor);
            BlockCommentBrush = new SolidBrush(WindLDROptionsData.FbdPreferences.CommentColor);
            NormalTextColorBrush = new SolidBrush(WindLDROptionsData.FbdPreferences.TextColor);
            graphicsForm.BackColor = WindLDROptionsData.FbdPreferences.EditorBackGroundColor;
            showFBDTagName = WindLDROptionsData.FbdPreferences.ShowFBDTagName;
            showComment = WindLDROptionsData.FbdPreferences.ShowComment;
        }
        #endregion
        #endregion Public method
    }
}
