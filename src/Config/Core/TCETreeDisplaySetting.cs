/*
 * Holds tree display settings as read-write properties over fields. The data-type column flag
 * starts as true and the three widths start at 100. Setters store any value unchanged, and
 * ShowABDatatypeColumn returns hideABDatatypeColumn as it is.
 */
namespace Config.Core

{
    public class TCETreeDisplaySetting

    {

        #region Variables      

        private bool hideABDatatypeColumn = true;



        private int abTagWidth = 100;

        private int abDataTypeWidth = 100;

        private int abUsedWidth = 100;

        #endregion



        #region Properties



        public TCETreeDisplaySetting()

        {

        }



        public bool ShowABDatatypeColumn

        {

            get { return hideABDatatypeColumn; }

            set { hideABDatatypeColumn = value; }

        }



        public int ABTagWidth

        {

            get { return abTagWidth; }

            set { abTagWidth = value; }

        }



        public int ABDataTypeWidth

        {

            get { return abDataTypeWidth; }

            set { abDataTypeWidth = value; }

        }



        public int ABUsedWidth

        {

            get { return abUsedWidth; }

            set { abUsedWidth = value; }

        }





        #endregion

    }

}
