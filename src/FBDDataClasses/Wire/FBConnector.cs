/*
 * Connection point on a function block. It holds its parent block's allocation number, its
 * connector number, its geometry and its inversion flags, plus a list of (allocation number,
 * connector number) pairs for the connectors wired to it. Wire writes its displacement values into
 * these fields, so every connector on a wire sees the same values. InputConnector and
 * OutputConnector derive from it and supply the typed DeepClone that the base DeepClone dispatches
 * to.
 */
using System; // For Serializable
using System.Collections.Generic; // For List
using System.Drawing; // For Rectangle

using FBCommonInterfaces; // For inheiriting IFBConnector 
using FBD.CommonEnumerations;

namespace FBDDataClasses.Wire
{
    [Serializable]
    public class FBConnector : IFBConnector, IFBEntity
    {
        /// <summary>
        /// Wire's constructor and its DisplacementPoints setter store the wire's own list here, so
        /// both connectors of a wire hold the same list object.
        /// </summary>
        private List<Point> displacementPoints = new List<Point>();

        /// <summary>
        /// Written by Wire.Displacement's setter with the same value for both ends of the wire.
        /// </summary>
        private Point displacementPointForWire= new Point(0, 0);

        private string parent;

        protected Point startPosition = new Point(0, 0);

        protected Point endPosition = new Point(0, 0);

        private bool isInverted;

        private bool isInversionPossible;

        protected bool isInputConnector;

        protected bool isOutPutConnector;

        protected int _connectorNumber;

        private Rectangle connectorRect;

        /// <summary>
        /// Each pair identifies the connector at the far end of a wire by its parent allocation
        /// number and connector number; Wire's constructor adds a pair only when it is not already
        /// present.
        /// </summary>
        protected List<KeyValuePair<string, int>> connectedWireList
            = new List<KeyValuePair<string, int>>();

        /// <summary>
        /// Selection is not serialized, so it reads false after deserialization.
        /// </summary>
        [NonSerialized]
        private bool isElementSelected;

        /// <summary>
        /// When null, ActiveDrawingEntity falls back to the connector itself.
        /// </summary>
        private IFBEntity activeDrawinEntity;

        protected FBType parentFBType;

        public FBConnector(string parentFBAllocationNum) { this.parent = parentFBAllocationNum; }

        public List<Point> WireDisplacementPoints { get { return displacementPoints; } set { displacementPoints = value; } }

        public Point WireDisplacement
        {
            get { return displacementPointForWire; }

            set{displacementPointForWire=value;}
        }

        public string ParentFBAllocationNum
        {
            get { return this.parent; }
            set { this.parent = value;}
        }

        public int ConnectorNumber
        {
            get { return this._connectorNumber; }
            set { this._connectorNumber = value; }
        }

        public Rectangle ConnectorRectangle
        {
            get { return this.connectorRect; }
            set { this.connectorRect = value; }
        }

        public bool IsOutPutConnector { get { return this.isOutPutConnector; } }

        public bool IsInputConnector { get { return this.isInputConnector; } }

        /// <summary>
        /// True as soon as any peer pair is recorded, whatever kind of entity is on the other end.
        /// </summary>
        public bool IsConnectedToBlock
        {
            get
            {
                if (this.connectedWireList.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        public FBType FunctionBlockType { get { return this.parentFBType; } }

        public Point StartPosition
        {
            get { return this.startPosition; }
            set { this.startPosition = value; }
        }

        public Point EndPosition
        {
            get { return this.endPosition; }
            set { this.endPosition = value; }
        }

        public bool IsInverted
        {
            get { return isInverted;}
            set{this.isInverted = value;}
        }

        public bool IsInversionPossible
        {
            get { return isInversionPossible;}
            set{isInversionPossible = value;}
        }
        
        public List<KeyValuePair<string, int>> ConnectedWireList { get { return connectedWireList; } }

        /// <summary>
        /// The base version returns the given wire unchanged.
        /// </summary>
        public virtual IWire DeepCloneWireMovement(IWire newwire)
        {
            return newwire;
        }

        /// <summary>
        /// Moves only StartPosition, by adding the displacement; for example, (10,20) plus (5,-3)
        /// gives (15,17). EndPosition is left as it was.
        /// </summary>
        public void MoveTo(Point displacement,Point currentMousePointer)
        {
            this.startPosition = new Point(this.startPosition.X + displacement.X, this.startPosition.Y + displacement.Y);
        }

        /// <summary>
        /// Sets X directly from the argument instead of adding to it; the next two methods do the
        /// same for Y and for both coordinates.
        /// </summary>
        public void MoveToLeftAndRigth(Point displacement)
        {
            this.startPosition.X = displacement.X;
        }

        public void MoveToTopAndBottom(Point displacement)
        {
            this.startPosition.Y = displacement.Y;
        }
        
        public void MoveToCenterAndMiddle(Point displacement)
        {
            this.startPosition =displacement;
        }

        /// <summary>
        /// Always reads false, and the setter discards the value.
        /// </summary>
        public bool IsCopied
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// The instance must be an OutputConnector or an InputConnector, because every other type
        /// is cast to InputConnector. The casts select each subclass's own non-virtual DeepClone,
        /// so the call does not recurse back into this method.
        /// </summary>
        public IFBEntity DeepClone()
        {
            if (this is OutputConnector)
            {
                return ((OutputConnector)this).DeepClone();
            }
            else
            {
                return ((InputConnector)this).DeepClone();
            }
        }

        public bool IsElementSelected
        {
            get
            {
                return this.isElementSelected;
            }

            set
            {
                this.isElementSelected = value;
            }
        }
        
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

        /// <summary>
        /// The base returns null; neither connector class here overrides it.
        /// </summary>
        public virtual string ConnectedFBAllocNum()
        {
            return null;
        }

        public virtual List<KeyValuePair<string, int>> GetListOfFunctionBlockConnectedToOutputConnector()
        {
            return null;
        }

    }
}
