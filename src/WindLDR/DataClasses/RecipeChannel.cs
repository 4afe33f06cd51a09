using System.Collections.Generic;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// One recipe channel: where its data starts, how many values, their type and format, and the
    /// values as strings.
    /// </summary>
    public class RecipeChannel
    {
        public enum EnumDataTypes
        {
            Word,
            Integer,
            Double,
            Long,
            Float
        }

        public enum EnumDisplayFormat
        {
            Dec,
            Hex
        }

        private int quantityOfData = 1;

        private string startDeviceAddr = string.Empty;

        private int dataType;

        private int displayFormat;

        private string channelName = string.Empty;

        private string fileName = string.Empty;

        private List<string> dataList = new List<string>(1);

        #region PROPERTIES

        /// <summary>
        /// Gets or Sets the quantity of data
        /// </summary>
        public int QuantityOfData
        {
            get { return quantityOfData; }
            set { quantityOfData = value; }
        }

        /// <summary>
        /// Gets or Sets the starte device address.
        /// </summary>
        public string StartDeviceAddr
        {
            get { return startDeviceAddr; }
            set { startDeviceAddr = value; }
        }

        /// <summary>
        /// Gets or Sets the data type.
        /// </summary>
        public int DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// Gets or Sets the display format.
        /// </summary>
        public int DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value; }
        }

        /// <summary>
        /// Gets or sets the data list.
        /// </summary>
        public List<string> DataList
        {
            get { return dataList; }
            set { dataList = value; }
        }

        /// <summary>
        /// Gets or sets file name.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Gets or sets channel name.
        /// </summary>
        public string ChannelName
        {
            get { return channelName; }
            set { channelName = value; }
        }

        /// <summary>
        /// Method returns deep copy of this RecipeChannel.
        /// </summary>
        /// <returns>Deep copy of the RecipeChannel</returns>
        public RecipeChannel DeepClone()
        {
            RecipeChannel clone = new RecipeChannel();
            clone.channelName = this.channelName;
            clone.DataType = this.DataType;
            clone.DisplayFormat = this.DisplayFormat;
            clone.FileName = this.FileName;
            clone.QuantityOfData = this.QuantityOfData;
            clone.StartDeviceAddr = this.StartDeviceAddr;
            // The data list gets a new list so edits to the clone do not change the original; the
            // strings themselves are immutable.
            clone.DataList = new List<string>(dataList);
            return clone;
        }

        #endregion
    }
}
