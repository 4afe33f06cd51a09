/*
 * Wire between two connectors of function blocks. Constructing one makes both connectors share the
 * wire's list of three displacement points and records each connector's address in the other's
 * peer list. The user drags one of the wire's handle polygons by calling
 * CheckCurrentMousePointerWithinRombus first, to pick a handle by ray-casting hit test, and MoveTo
 * second, to shift that handle's point. DeepClone and DeepCloneWireMovement rebuild the wire from
 * cloned connectors and copy its points and path into new lists.
 */
using System; // For Serializable
using System.Collections.Generic; // For List
using System.Drawing; // For Point and Rectangle
using System.Linq;

using FBCommonInterfaces; // For inheriting IWire and IFBEntity
using FBD.CommonEnumerations;

namespace FBDDataClasses.Wire
{
    [Serializable]
    public class Wire : IWire, IFBEntity
    {
        /// <summary>
        /// Index of the handle under the pointer. CheckCurrentMousePointerWithinRombus sets it and
        /// MoveTo uses it.
        /// </summary>
        private int selectedRombus;
        private Point displacementPointForWire = new Point(0, 0);

        private List<Point> displacementPoints = new List<Point>() ;

        /// <summary>
        /// Each array is the outline of one handle polygon; it stays null until assigned.
        /// </summary>
        private List<Point[]> rombusPoints;

        private List<PointF> wirePath;

        private IFBConnector sourceConnector;

        private IFBConnector destinationConnector;

        private IFBEntity activeDrawinEntity;

        /// <summary>
        /// This constructor leaves both connectors null, so the Displacement and DisplacementPoints
        /// setters cannot be used until connectors are assigned.
        /// </summary>
        public Wire() { }

        public Wire(IFBConnector inputConnect, IFBConnector outputConnect)
        {
            // Adds one zero point per handle through the getter; the setter is not used because
            // the connectors are not yet assigned.
            DisplacementPoints.Add(new Point(0,0));
            DisplacementPoints.Add(new Point(0,0));
            DisplacementPoints.Add(new Point(0, 0));
            this.sourceConnector = inputConnect;
            this.destinationConnector = outputConnect;
            // Both connectors get the same list object as the wire, so an edit made through any of
            // the three is seen by all.
            this.sourceConnector.WireDisplacementPoints=DisplacementPoints;
            this.destinationConnector.WireDisplacementPoints=DisplacementPoints;

            // KeyValuePair equality compares both key and value, so joining the same two
            // connectors again adds no duplicate. For example, a source on block "B" at number 2
            // wired to block "A" at number 0 records ("A",0) on the source and ("B",2) on the
            // other end.
            if (!inputConnect.ConnectedWireList
                .Contains(new KeyValuePair<string, int>(outputConnect.ParentFBAllocationNum, outputConnect.ConnectorNumber)))
            {
                inputConnect.ConnectedWireList
                    .Add(new KeyValuePair<string, int>(outputConnect.ParentFBAllocationNum, outputConnect.ConnectorNumber));
            }

            if (!outputConnect.ConnectedWireList
                .Contains(new KeyValuePair<string, int>(inputConnect.ParentFBAllocationNum, inputConnect.ConnectorNumber)))
            {
                outputConnect.ConnectedWireList
                    .Add(new KeyValuePair<string, int>(inputConnect.ParentFBAllocationNum, inputConnect.ConnectorNumber));
            }
        }

        public List<PointF> WirePath { get { return this.wirePath; } set { this.wirePath = value; } }

        public int SelectedRombus { get { return this.selectedRombus; } set { this.selectedRombus = value; } }

        public List<Point[]> RombusPoint { get { return this.rombusPoints; } set { this.rombusPoints = value; } }

        /// <summary>
        /// The setter pushes the same value to both connectors, which must be non-null.
        /// </summary>
        public Point Displacement
        {
            get { return displacementPointForWire; }
            set
            {
                displacementPointForWire = value;
                this.sourceConnector.WireDisplacement=displacementPointForWire;
                this.destinationConnector.WireDisplacement=displacementPointForWire;
            }
        }

        /// <summary>
        /// The setter stores the list and hands the same object to both connectors.
        /// </summary>
        public List<Point> DisplacementPoints
        {
            get { return this.displacementPoints; }
            set
            {
                this.displacementPoints = value;
                this.sourceConnector.WireDisplacementPoints=value;
                this.destinationConnector.WireDisplacementPoints=value;
            }
        }

        public IFBConnector SourceConnector { get { return this.sourceConnector; } set { this.sourceConnector = value; } }
        
        public IFBConnector EndConnector { get { return this.destinationConnector; } set { this.destinationConnector = value; } }

        public FBType FunctionBlockType { get { return FBType.LINE; } }

        /// <summary>
        /// Does nothing when no handle polygons are set. With exactly one polygon, only handle 0
        /// moves, and only horizontally. With more polygons, the selected point shifts by the whole
        /// movement, for example from (5,5) by (2,-1) to (7,4).
        /// </summary>
        public void MoveTo(Point movePoint,Point currentMousePointer)
        {
            if (this.rombusPoints != null)
            {
                if (this.rombusPoints.Count == 1)
                {
                    if (this.SelectedRombus == 0)
                    {
                        this.displacementPointForWire.X = this.displacementPointForWire.X + movePoint.X;
                        // Goes through the setter so that both connectors receive the new
                        // displacement.
                        this.Displacement = this.displacementPointForWire;
                    }
                }
                else
                {
                    // SelectedRombus must be a valid index into DisplacementPoints, which holds
                    // three points after construction.
                    displacementPointForWire=new Point(DisplacementPoints[this.SelectedRombus].X + movePoint.X, DisplacementPoints[this.SelectedRombus].Y + movePoint.Y);
                    DisplacementPoints[this.SelectedRombus] = displacementPointForWire;
                    // Assigning the list to itself runs the setter, which hands this same list to
                    // both connectors again.
                    this.DisplacementPoints = this.DisplacementPoints;
                }
            }
        }

        /// <summary>
        /// Tests the polygons in order and keeps the index of the first one that contains the
        /// pointer. With no hit, the counter ends at the polygon count; a count of 3 is then reset
        /// to 0, while any other count is left as it is.
        /// </summary>
        public void CheckCurrentMousePointerWithinRombus(System.Drawing.Point currentMousePointer)
        {
            this.selectedRombus = 0;

            if (this.rombusPoints != null)
            {
                foreach (Point[] corner in this.rombusPoints)
                {
                    // InPolygon is the ray casting algorithm of determining if something
                    // is in a polygon defined by a set of points.
                    if (IsInPolygon(currentMousePointer, corner))
                    {
                        this.SelectedRombus = this.selectedRombus;
                        return;
                    }
                    this.selectedRombus++;

                }
            }

            if (this.selectedRombus == 3)
            {
                this.selectedRombus = 0;
            }
        }

        /// <summary>
        /// Ray-casting test: an edge counts when the point's X lies between its ends (strictly past
        /// one end and at or before the other) and the point lies below the edge's line. The line
        /// test is a cross-multiplication done in long arithmetic. Each counted edge toggles the
        /// result. For the square (0,0),(10,0),(10,10),(0,10) and the point (5,5), only the top
        /// edge counts, so the result is true. Fewer than three vertices give false.
        /// </summary>
        private bool IsInPolygon(Point p, Point[] poly)
        {
            Point p1, p2;
            bool inside = false;

            if (poly.Length < 3)
            {
                return inside;
            }

            Point oldPoint = new Point(poly[poly.Length - 1].X, poly[poly.Length - 1].Y);
            for (int i = 0; i < poly.Length; i++)
            {
                Point newPoint = new Point(poly[i].X, poly[i].Y);
                if (newPoint.X > oldPoint.X)
                {
                    p1 = oldPoint;
                    p2 = newPoint;
                }
                else
                {
                    p1 = newPoint;
                    p2 = oldPoint;
                }
                if ((newPoint.X < p.X) == (p.X <= oldPoint.X)
                    && ((long)p.Y - (long)p1.Y) * (p2.X - p1.X)
                     < ((long)p2.Y - (long)p1.Y) * (p.X - p1.X))
                {
                    inside = !inside;
                }
                oldPoint = newPoint;
            }

            return inside;
        }
       
        public IFBEntity DeepClone()
        {
            // The connectors are cloned first, and the new Wire links the clones to each other and
            // makes them share its list.
            IWire newWire = new Wire((IFBConnector)this.SourceConnector.DeepClone(), (IFBConnector)this.EndConnector.DeepClone());
            List<Point> displacementPoint = new List<Point>();
            foreach (Point pt in DisplacementPoints)
            {
                displacementPoint.Add(pt);
            }
            // Goes through the setter so that both cloned connectors switch to this copied list.
            newWire.DisplacementPoints = displacementPoint;
            newWire.Displacement = this.Displacement;
            newWire.RombusPoint = new List<Point[]>();
            if (this.RombusPoint != null)
            {
                List<Point[]> newptcorner = new List<Point[]>();
                foreach (Point[] item in this.RombusPoint)
                {
                   // The list is new, but each Point[] outline is the same array object as in the
                   // original wire.
                   newptcorner.Add(item);
                }
               newWire.RombusPoint = newptcorner;
             }

            newWire.WirePath = new List<PointF>();
            // A null path or null handle list in the original becomes an empty list in the clone.
            if (this.WirePath != null)
            {
                List<PointF> newpts = new List<PointF>();
                foreach (PointF pt in this.WirePath)
                {
                    newpts.Add(pt);
                }
                newWire.WirePath = newpts;
            }

           
            return newWire;
        }

        public FBCommonInterfaces.IWire DeepCloneWireMovement(FBCommonInterfaces.IWire newwiree)
        {
            // Produces the same copy as DeepClone. The only difference is that Displacement is set
            // before the points list is replaced.
            IWire newWire = new Wire((IFBConnector)this.SourceConnector.DeepClone(), (IFBConnector)this.EndConnector.DeepClone());
            newWire.Displacement =new Point(0,0);
            newWire.Displacement = this.Displacement;
            newWire.DisplacementPoints = new List<Point>();
            List<Point> displacementPoint = new List<Point>();
            foreach (Point pt in DisplacementPoints)
            {
                displacementPoint.Add(pt);
            }
            newWire.DisplacementPoints = displacementPoint;
           
            newWire.RombusPoint = new List<Point[]>();
            if (this.RombusPoint != null)
            {
                List<Point[]> newptcorner = new List<Point[]>();
                foreach (Point[] item in this.RombusPoint)
                {
                    newptcorner.Add(item);
                }
                newWire.RombusPoint = newptcorner;
            }

            newWire.WirePath = new List<PointF>();
            if (this.WirePath != null)
            {
                List<PointF> newpts = new List<PointF>();
                foreach (PointF pt in this.WirePath)
                {
                    newpts.Add(pt);
                }
                newWire.WirePath = newpts;
            }

            return newWire;
        }

        /// <summary>
        /// When no other entity has been set, the wire draws as itself.
        /// </summary>
        public IFBEntity ActiveDrawingEntity
        {
            get
            {
                if (this.activeDrawinEntity == null)
                {
                    return this;
                }
                else
                {
                    return this.activeDrawinEntity;
                }
            }

            set
            {
                this.activeDrawinEntity = value;

            }
        }
    }
}
