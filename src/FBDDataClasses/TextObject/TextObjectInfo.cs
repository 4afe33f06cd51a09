/*
 * Holds a free-text note placed on a diagram: its text, position, size, selection state and an ID.
 * The main constructor makes a 150 by 100 box at the given location and, when a circuit is passed,
 * picks an ID one higher than any already in that circuit. The parameterless constructor serves
 * DeepClone, which then copies the fields one by one. CompareTo checks field-by-field equality
 * against any ITextObject.
 */
using System;
using System.Linq;
using System.Drawing;

using FBCommonInterfaces;


namespace FBDDataClasses.TextObject
{
    [Serializable]
    public class TextObjectInfo : ITextObject
    {
        #region ITextObjectProperties
        private int textLength;
        private string text;
        private int screenID;
        private Point startPosition;
        private int width;
        private int height;
        private bool isTextObjectSelected;
        /// <summary>
        /// The bounds rectangle is stored apart from Location, Width and Height, so setting those
        /// does not move or resize it.
        /// </summary>
        private Rectangle textRect;
        /// <summary>
        /// Stays 0 until GenerateID runs; the IDs it assigns start at 1.
        /// </summary>
        private int textId;
        #endregion

        #region Constructor
        public TextObjectInfo(Point location, params ICircuitDiagram[] circuit)
        {
            this.Location = location;
            this.height = 100;
            this.width = 150;
            this.textRect = new Rectangle(location.X, location.Y, width, height);

            // The params array lets callers leave out the circuit. With no circuit, or a null
            // first entry, textId stays 0; only the first circuit is used.
            if (circuit.Count() > 0 && circuit[0] != null)
                this.GenerateID(circuit[0]);

        }

        /// <summary>
        /// Picks one more than the highest TextObjectID already in the circuit, or 1 when the
        /// circuit has none; for example, existing IDs 1, 4 and 2 give 5.
        /// </summary>
        private void GenerateID(ICircuitDiagram circuit)
        {
            if (circuit.TextObjectElements.Count() > 0)
            {
                int maxID = circuit.TextObjectElements.Max(textObject => textObject.TextObjectID);
                this.textId = maxID + 1;
            }
            else
            {
                this.textId = 1;
            }
        }

        /// <summary>
        /// Leaves every field at its default (zero size, null text, ID 0); DeepClone fills the
        /// fields in afterwards.
        /// </summary>
        public TextObjectInfo()
        {
        } 
        #endregion

        #region ITextObject Members

        public int TextLength
        {
            get
            {
                return this.textLength;
            }
            set
            {
                this.textLength = value;
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        public int ScreenID
        {
            get
            {
                return this.screenID;
            }
            set
            {
                this.screenID = value;
            }
        }

        public Point Location
        {
            get
            {
                return this.startPosition;
            }
            set
            {
                this.startPosition = value;
            }
        }

        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        public int Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        public bool IsTextSelected
        {
            get
            {
                return this.isTextObjectSelected;
            }
            set
            {
                this.isTextObjectSelected = value;
            }
        }

        public int TextObjectID
        {
            get
            {
                return textId;
            }
            set
            {
                textId = value;
            }
        }

        /// <summary>
        /// Copies the fields onto a fresh instance through their properties, keeping the same
        /// TextObjectID rather than generating a new one.
        /// </summary>
        public ITextObject DeepClone()
        {
            TextObjectInfo newTextObject = new TextObjectInfo();
            newTextObject.TextLength = this.TextLength;
            newTextObject.TextObjectRect = new Rectangle(this.TextObjectRect.X,this.TextObjectRect.Y,this.TextObjectRect.Width,this.TextObjectRect.Height);
            newTextObject.Width = this.Width;
            newTextObject.Height = this.Height;
            newTextObject.IsTextSelected = this.IsTextSelected;
            newTextObject.Location = new Point(this.Location.X, this.Location.Y);
            newTextObject.Text = this.Text;
            newTextObject.TextObjectID = this.TextObjectID;
            return newTextObject;
        }

        #endregion


        public Rectangle TextObjectRect
        {
            get
            {
                return textRect;
            }
            set
            {
                textRect = value;
            }
        }

        /// <summary>
        /// Takes displacement.X as the new absolute X rather than an offset, and deselects the
        /// text. Y and TextObjectRect are left as they are.
        /// </summary>
        public void MoveToLeftAndRight(Point displacement)
        {
            this.startPosition.X = displacement.X;
            this.IsTextSelected = false;
        }

        /// <summary>
        /// Does the same as MoveToLeftAndRight, but for the Y coordinate.
        /// </summary>
        public void MoveToTopAndBottom(Point displacement)
        {
            this.startPosition.Y = displacement.Y;
            this.IsTextSelected = false;
        }

        /// <summary>
        /// Equal means the same ID, length, text, screen, location, width and height; selection
        /// state and TextObjectRect are not compared. The text is compared by string value.
        /// </summary>
        public bool CompareTo(ITextObject otherTextObject)
        {
            bool returnValue = true;
            if (textId != otherTextObject.TextObjectID ||
                this.textLength != otherTextObject.TextLength ||
                this.text != otherTextObject.Text ||
                this.screenID != otherTextObject.ScreenID ||
                this.startPosition != otherTextObject.Location ||
                this.width != otherTextObject.Width ||
                this.height != otherTextObject.Height)
            {
                returnValue = false;
            }
            return returnValue;
        }
    }
}
