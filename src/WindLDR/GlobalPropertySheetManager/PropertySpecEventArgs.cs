using System;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

namespace WindLDR.GlobalPropertySheetManager
{
    /// <summary>
    /// Carries one property of a property grid item to the handlers of its GetValue and SetValue
    /// events: the handler of GetValue fills Value, the handler of SetValue reads the new Value and
    /// may change it.
    /// </summary>
    public class PropertySpecEventArgs : EventArgs
    {
        private GridProperty property;
        private object val;
        private object oldValue;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="property">the property whose value is asked for or changed</param>
        /// <param name="val">the new value, or null when the value is asked for</param>
        /// <param name="oldValue">the value the property held before the change</param>
        public PropertySpecEventArgs(GridProperty property, object val, object oldValue)
        {
            this.property = property;
            this.val = val;
            this.oldValue = oldValue;
        }

        /// <summary>
        /// Gets the property the event is raised for.
        /// </summary>
        public GridProperty Property
        {
            get { return property; }
        }

        /// <summary>
        /// Gets or sets the value of the property.
        /// </summary>
        public object Value
        {
            get { return val; }
            set { val = value; }
        }

        /// <summary>
        /// Gets or sets the value the property held before the change.
        /// </summary>
        public object OldValue
        {
            get { return oldValue; }
            set { oldValue = value; }
        }
    }

    /// <summary>
    /// Handles the GetValue and SetValue events of a property grid item.
    /// </summary>
    public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);
}
