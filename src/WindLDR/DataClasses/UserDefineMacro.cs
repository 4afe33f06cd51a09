using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// A user-defined macro is a subprogram. Its stored number is the internal number; users see
    /// the external number.
    /// </summary>
    public class UserDefineMacro : SubProgram, IUserDefineMacro
    {
        /// <summary>
        /// Create an instance for internl use only.
        /// </summary>
        internal UserDefineMacro()
            : base()
        {
        }

        internal UserDefineMacro(int userDefineMacroNo)
            : this()
        {
            // The caller passes an external number, which is converted and stored as the internal
            // number.
            mNumber = ConvertToInternalNo(userDefineMacroNo);
        }
        public UserDefineMacro(int userDefineMacroNo, ILadder ladder) : this(userDefineMacroNo)
        {
            // A fixed localized default name is used for macros created with only a number and a
            // ladder.
            Name = XMLResourceManager.Default.GetMLString("USERDEFINED_MACRO_0",
                "User-defined Macro");
            mLadder = ladder;
        }
        public UserDefineMacro(int userDefineMacroNo, string name)
            : this(userDefineMacroNo)
        {
            Name = name;
        }
        public UserDefineMacro(int userDefineMacroNo, string name, ILadder ladder) : this(userDefineMacroNo, name)
        {
            mLadder = ladder;
        }

        public IUserDefineMacro Clone()
        {
            // mNumber is internal and the constructor expects an external number, so it is
            // converted back to external first.
            IUserDefineMacro newMacro = new UserDefineMacro(ConvertToExternalNo(mNumber), mName, mLadder);
            foreach (IRung rung in this.AllRungs)
            {
                // Rungs are deep-copied, so editing the clone does not change this macro's rungs.
                newMacro.AddNewRung(rung.CreateDeepCopy());
            }
            if (NumberChanged != null)
            {
                // The clone gets the same NumberChanged subscribers as the original.
                foreach (EventHandler<NumberChangedEventArgs> handler in NumberChanged.GetInvocationList())
                {
                    newMacro.NumberChangedEvent += handler;
                }
            }
            return newMacro;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public override string Name
        {
            get
            {
                return mName;
            }
            set
            {
                // A null or empty name is replaced by the localized default, so Name is never
                // empty after being set.
                mName = string.IsNullOrEmpty(value) ? xmlResourceManager.GetMLString("USERDEFINED_MACRO_0",
                    "User-defined Macro") : value;
            }
        }

        public override string DisplayText
        {
            get
            {
                // Displays the external number, for example "3 User-defined Macro".
                return string.Format("{0} {1}", UserDefineMacro.ConvertToExternalNo(mNumber), Name);
            }
        }

        #region ArgumentDeviceType & ArgumentComentData Properties

        private int[] argumentDeviceType;

        /// <summary>
		/// Get/Set the device type of command.
		/// </summary>
		public int[] ArgumentDeviceType
		{
			get 
			{
				return argumentDeviceType; 
			}
			set
			{
				argumentDeviceType = value;
			}
		}

		private string[] argumentCommentData;

		/// <summary>
		/// Get/Set the communication data
		/// </summary>
		public string[] ArgumentCommentData
		{
			get 
			{
				return argumentCommentData;
			}
			set
			{
				argumentCommentData = value;
			}
		}

        /// <summary>
        /// Retrieves the number of arguments.
        /// </summary>
        public int ArgumentNum
        {
            // Throws if ArgumentDeviceType has not been assigned.
            get { return argumentDeviceType.Length; }
        }
        #endregion ArgumentDeviceType & ArgumentComentData Properties

        #region IComparable<IUserDefineMacro> Members

        /// <summary>
        /// Compare this object with the give object to determinate
        /// if this object preceedes or follows the give object.
        /// </summary>
        /// <param name="other">The give subprogram to compare with.</param>
        /// <returns>-1: this objec prececedes the gvie program.
        /// 0: these two program are the same.
        /// 1: this object follows the give program.</returns>
        public int CompareTo(IUserDefineMacro other)
        {
            // Macros are ordered by their internal number.
            return mNumber.CompareTo(other.Number);
        }

        #endregion

        #region Number conversion

        public static int ConvertToInternalNo(int externalNo)
        {
            return GlobalFunctions.ConvertToInternalNo(externalNo);
        }

        public static int ConvertToExternalNo(int internalNo)
        {
            return GlobalFunctions.ConvertToExternalNo(internalNo);
        }

        public static bool IsUserDefineMacroNo(int internalNo)
        {
            return GlobalFunctions.IsUserDefineMacroNo(internalNo);
        }

        #endregion Number conversion
    }
}
