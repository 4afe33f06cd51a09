using System.Drawing;

using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDScreenManager
{
    /// <summary>
    /// Base of every view that draws an FBD entity (function block, wire, connector) on the
    /// circuit diagram. Holds the drawn entity, its selection and hover state, and the symbol
    /// table used to show tag names; the derived views do the drawing.
    /// </summary>
    public abstract class DrawingView : IFBEntityView
    {
        /// <summary>
        /// Selection state of the view.
        /// </summary>
        protected bool isSelected;

        /// <summary>
        /// Parameterless constructor; the entity is set later through DrawEntity.
        /// </summary>
        protected DrawingView()
        {
        }

        /// <summary>
        /// Constructor with the entity the view draws.
        /// </summary>
        /// <param name="entity">entity drawn by the view</param>
        protected DrawingView(IFBEntity entity)
        {
            DrawEntity = entity;
        }

        /// <summary>
        /// The entity drawn by the view.
        /// </summary>
        public IFBEntity DrawEntity { get; set; }

        /// <summary>
        /// Symbol table used to show tag names and comments.
        /// </summary>
        public ISymbolTable SymbolTable { get; set; }

        public virtual bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        public bool IsWire => DrawEntity is IWire;

        public bool IsFunctionBlock => DrawEntity is IFunctionBlock;

        public IWire AsWire => DrawEntity as IWire;

        public IFBConnector AsFBConnector => DrawEntity as IFBConnector;

        public IFunctionBlock AsFunctionBlock => DrawEntity as IFunctionBlock;

        /// <summary>
        /// Set while the cursor is over one of the view's connectors.
        /// </summary>
        protected bool isAnyConnectorHovered;

        /// <summary>
        /// Set while the cursor is over the end mark of a selected wire.
        /// </summary>
        protected bool isWireEndRectConnectorHovered;

        public bool IsAnyConnectorHovered { get => isAnyConnectorHovered; set => isAnyConnectorHovered = value; }

        public bool IsWireEndRectConnectorHovered { get => isWireEndRectConnectorHovered; set => isWireEndRectConnectorHovered = value; }

        public Rectangle HoveredRectEndWireConnector { get; set; }

        public bool IsWireTransparent { get; set; }

        /// <summary>
        /// Draws the view in the visible area of the diagram.
        /// </summary>
        /// <param name="gs">graphics settings object</param>
        /// <param name="clientRectangle">visible screen area</param>
        /// <param name="currentPosition">current cursor position</param>
        public virtual void Draw(FBDGraphicsSettings gs, Rectangle clientRectangle, Point currentPosition)
        {
        }

        /// <summary>
        /// Draws a connector view with the given line width.
        /// </summary>
        public virtual void Draw(FBDGraphicsSettings gs, float drawingLineWidthOfConnenctor)
        {
        }

        /// <summary>
        /// Draws the block specific information (device address, comment, values).
        /// </summary>
        public virtual void DrawFunctionBlockSpecificIformationData(FBDGraphicsSettings gs)
        {
        }

        /// <summary>
        /// Draws the tool tip of the hovered view.
        /// </summary>
        public virtual void DrawToolTip(FBDGraphicsSettings gs, Point currentPosition, bool isLeftSideDrawn)
        {
        }

        /// <summary>
        /// Flips the simulated state of the view's entity.
        /// </summary>
        public virtual void ToggleSimulationState()
        {
        }

        /// <summary>
        /// True when the point lies on the view: inside the block rectangle of a function block.
        /// </summary>
        public virtual bool IsHit(Point newPoint)
        {
            IFunctionBlock block = AsFunctionBlock;
            return block != null && block.BlockRectangle.Contains(newPoint);
        }

        /// <summary>
        /// True when the point (xValue, yValue) lies on the view.
        /// </summary>
        public virtual bool IsHit(int xValue, int yValue)
        {
            return IsHit(new Point(xValue, yValue));
        }

        public void ToggleSelection()
        {
            IsSelected = !IsSelected;
        }

        public virtual void IsMousePointOnEndBlueRectangle(Point currentPosition)
        {
        }

        public virtual Rectangle GetHoverRectangle()
        {
            return Rectangle.Empty;
        }

        public virtual IFBConnector GetHoveredConnector()
        {
            return null;
        }
    }
}
