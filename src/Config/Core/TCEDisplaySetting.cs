/*
 * Holds display settings as plain read-write properties, and each getter and setter passes its
 * backing field through with no checks. Column widths start at 100, and the tag-column,
 * comment-column and on-top flags start as true. The interval, the auto-hide flag and both header
 * heights start at zero or false. TagRangeReader uses INTERVAL as the section length for range
 * splitting and INTERVALCOMBOAUTOHIDE as each device's starting IsActiveRangeCombo.
 */
namespace Config.Core

{
    public class TCEDisplaySetting

    {

        #region Variables      



        private int tagWidth = 100;        

        private int addressWidth = 100;

              

        private int commnetWidth = 100;



        private int usedWidth = 100;

        

        private bool hideTagCoulmn = true;



        private bool hideCommentCoulmn = true;         



        private bool tceOnTop = true;

        private ulong interval;

        private bool intervalcomboautohide; 



        private int headerHeight;



        private int headerEditorHeight;

        #endregion



        #region Properties



        public TCEDisplaySetting()

        {

        }



        public int TagWidth

        {

            get { return tagWidth; }

            set { tagWidth = value; }

        }



        public int AddressWidth

        {

            get { return addressWidth; }

            set { addressWidth = value; }

        }



        public int CommnetWidth

        {

            get { return commnetWidth; }

            set { commnetWidth = value; }

        }



        public int UsedWidth

        {

            get { return usedWidth; }

            set { usedWidth = value; }

        }



        /// <summary>
        /// Returns hideTagCoulmn unchanged, so the field's default of true is what this property
        /// reports.
        /// </summary>
        public bool ShowTagCoulmn

        {

            get { return hideTagCoulmn; }

            set { hideTagCoulmn = value; }

        }



        public bool ShowCommentCoulmn

        {

            get { return hideCommentCoulmn; }

            set { hideCommentCoulmn = value; }

        }



        public bool TCEOnTop

        {

            get { return tceOnTop; }

            set { tceOnTop = value; }

        }
        /// <summary>
        /// TagRangeReader compares range spans against this value. With 0, only ranges whose Max
        /// equals Min get a section.
        /// </summary>
        public ulong INTERVAL
        {
            get { return interval; }

            set { interval = value; }

        }
        public bool INTERVALCOMBOAUTOHIDE
        {
            get { return intervalcomboautohide; }

            set { intervalcomboautohide = value; }

        }


        public int HeaderHeight

        {

            get { return headerHeight; }

            set { headerHeight = value; }

        }



        public int HeaderEditorHeight

        {

            get { return headerEditorHeight; }

            set { headerEditorHeight = value; }

        }



        #endregion

    }

}
