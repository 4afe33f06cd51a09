using System;
using System.Data;

namespace WindLDR.Globals.ResourceManagement
{
    /// <summary>
    /// Data set of a language resource file: one table, "WindLDRResources", whose rows hold a
    /// Key and its translated Value. The file it reads looks like
    /// &lt;DSWindLDRResources&gt;&lt;WindLDRResources&gt;&lt;Key&gt;…&lt;/Key&gt;&lt;Value&gt;…&lt;/Value&gt;&lt;/WindLDRResources&gt;…&lt;/DSWindLDRResources&gt;.
    /// </summary>
    public class DSWindLDRResources : DataSet
    {
        private const string TableName = "WindLDRResources";

        /// <summary>
        /// Creates the empty data set with its table and its two text columns.
        /// </summary>
        public DSWindLDRResources()
        {
            DataSetName = "DSWindLDRResources";
            DataTable table = Tables.Add(TableName);
            table.Columns.Add("Key", typeof(string));
            table.Columns.Add("Value", typeof(string));
        }
    }
}
