using System.ComponentModel;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.GlobalPropertySheetManager.Control.HelperClassess
{
    /// <summary>
    /// Display name of a property or category that keeps its place in the grid: the grid sorts
    /// names alphabetically, so the name gets as many leading tabs (which sort before any other
    /// character and are not shown) as entries follow it. Mono's grid draws tabs as indentation that
    /// pushes the names out of their column, so there the prefix is zero-width spaces, which Mono sorts
    /// the same way and draws as nothing.
    /// </summary>
    public class OrderedDisplayNameAttribute : DisplayNameAttribute
    {
        private static readonly char SortPrefix = System.Type.GetType("Mono.Runtime") == null ? '\t' : '\u200B';

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="position">place of the entry, from 1</param>
        /// <param name="total">number of entries</param>
        /// <param name="mltKey">resource key of the name</param>
        /// <param name="defaultValue">name used when the key has no text</param>
        public OrderedDisplayNameAttribute(int position, int total, string mltKey, string defaultValue)
            : base(new string(SortPrefix, System.Math.Max(0, total - position)) + XMLResourceManager.Default.GetMLString(mltKey, defaultValue))
        {
        }
    }
}
