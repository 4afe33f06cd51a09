using System.Collections.ObjectModel;

namespace WindLDR.GlobalPropertySheetManager.GirdProperties
{
    /// <summary>
    /// The properties of a property grid item, in the order they were added.
    /// </summary>
    public class PropertySpecCollection : Collection<GridProperty>
    {
        /// <summary>
        /// Returns the property with the given name, or null.
        /// </summary>
        public GridProperty GetPropertyForName(string name)
        {
            foreach (GridProperty property in this)
            {
                if (property.Name == name)
                {
                    return property;
                }
            }
            return null;
        }

        /// <summary>
        /// True when a property with the given name is in the collection.
        /// </summary>
        public bool Contains(string name)
        {
            return GetPropertyForName(name) != null;
        }

        /// <summary>
        /// Removes the property with the given name; returns false when there is none.
        /// </summary>
        public bool Remove(string name)
        {
            return Remove(GetPropertyForName(name));
        }
    }
}
