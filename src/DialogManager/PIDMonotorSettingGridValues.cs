/*
 * Holds one mutable record of a boolean flag, an integer and a string, filled in together by the
 * constructor and readable or replaceable afterwards through plain pass-through properties.
 */
namespace DialogManager
{
    public class PIDMonotorSettingGridValues
    {
        #region PRIVATE_VARIABLES
        private bool showHide;
        private int no;
        private string functionValue;
        #endregion PRIVATE_VARIABLES

        #region PUBLIC_VARIABLES
        /// <summary>
        /// Assigns through the properties rather than the fields, so the setters run here too; no
        /// argument is checked, so a null functionValue is stored as given.
        /// </summary>
        public PIDMonotorSettingGridValues(bool showHide, int no, string functionValue)
        {
            this.ShowHide = showHide;
            this.No = no;
            this.FunctionValue = functionValue;
        }
        /// <summary>
        /// Each property only reads or writes its backing field, with no validation or change
        /// notification.
        /// </summary>
        public bool ShowHide
        {
            get
            {
                return this.showHide;
            }
            set
            {
                this.showHide = value;
            }
        }
        public int No
        {
            get
            {
                return this.no;
            }
            set
            {
                this.no = value;
            }
        }
        public string FunctionValue
        {
            get
            {
                return this.functionValue;
            }
            set
            {
                this.functionValue = value;
            }
        }
        #endregion PUBLIC_VARIABLES
    }
}
