/*
 * Represents a numbered subroutine whose number must lie between 0 and 9999, which the numbered
 * constructors check. Internal and external numbers are the same value, and the conversion helpers
 * only enforce the range. A clone deep-copies every rung and reattaches each NumberChanged
 * handler, so listeners also receive events from the copy. An empty name falls back to a resource
 * default.
 */
using System;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses
{
    public class Subroutine: SubProgram, ISubroutine
    {
        internal Subroutine() { }
        internal Subroutine(int subroutineNo) 
        {
            // An out-of-range number throws here, so every numbered constructor rejects values
            // outside 0 to 9999.
            this.mNumber = Subroutine.ConvertToInternalNo(subroutineNo);
        }
        public Subroutine(int subroutineNo, ILadder ladder):this(subroutineNo)
        {
            this.Name = XMLResourceManager.Default.GetMLString("SUBROUTINE", "Subroutine");
            this.mLadder = ladder;
        }
        public Subroutine(int subroutineNo, string name): this(subroutineNo)
        {
            this.Name = name;
        }
        public Subroutine(int subroutineNo, string name, ILadder ladder): this(subroutineNo, name)
        {
            this.mLadder = ladder;
        }

        #region ISubroutine Members

        public ISubroutine Clone()
        {
            // The stored number goes back through the numbered constructor; conversion is the
            // identity, so the clone keeps the same number.
            ISubroutine retVal = new Subroutine(this.mNumber, this.mName, this.mLadder);
            foreach (IRung rung in this.AllRungs)
            {
                retVal.AddNewRung(rung.CreateDeepCopy());
            }
            if (NumberChanged != null)
            {
                // Each handler is added one by one from the invocation list, so the original and
                // the clone notify the same subscribers.
                foreach (EventHandler<NumberChangedEventArgs> handler in NumberChanged.GetInvocationList())
                {
                    retVal.NumberChangedEvent += handler;
                }
            }
            return retVal;
        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IProgramEditor Members

        public override string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                // Null or empty input is replaced by the resource string for SUBROUTINE, so this
                // setter never leaves Name empty.
                this.mName = String.IsNullOrEmpty(value) ? xmlResourceManager.GetMLString("SUBROUTINE", "Subroutine") : value;
            }
        }

        public override string DisplayText
        {
            get
            {
                // For number 12 named Init, this yields "12 Init".
                return string.Format("{0} {1}", Subroutine.ConvertToExternalNo(this.mNumber), this.Name);
            }
        }

        #endregion

        #region IComparable<ISubroutine> Members

        //sort subroutines
        public int CompareTo(ISubroutine other)
        {
            // Sorts ascending by number, so 3 comes before 10; a null other throws when its Number
            // is read.
            return this.mNumber.CompareTo(other.Number);            
        }

        #endregion

        #region Conversion

        public static int ConvertToInternalNo(int externalNo)
        {
            //there is no conversion for subroutines.
            int internalNo = externalNo;
            if (internalNo < 0 || internalNo > 9999)
            {
                Console.WriteLine("SubroutineNo Error externalID:{0}", externalNo);
                throw new Exception();
            }
            return internalNo;
        }
        public static int ConvertToExternalNo(int internalNo)
        {
            //there is no conversion for subroutines.
            if (internalNo < 0 || internalNo > 9999)
            {
                Console.WriteLine("SubroutineNo Error internalID:{0}", internalNo);
                throw new Exception();
            }
            return internalNo;
        }

        public static bool IsSubroutineNo(int internalNo)
        {
            // Uses the same range as the conversions but returns false instead of throwing; 10000
            // gives false and 0 gives true.
            if ((internalNo < 0) || (internalNo > 9999))
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
