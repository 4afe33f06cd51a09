using System;
using System.Collections.Generic;
using System.ComponentModel;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;

namespace WindLDR.GlobalPropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Value of a parent row of the property grid (an operand's tag name, a group of inputs):
    /// the grid shows its text in the parent row and its child properties (device address,
    /// comment, ...) below it, read and written through the same property grid item.
    /// </summary>
    [TypeConverter(typeof(ExpandedPropertyConverter))]
    public class ExpandedProperty
    {
        private PropertyGridItem propertyInfo;
        private GridProperty parentProperty;
        private List<GridProperty> listOfChildProperties = new List<GridProperty>();
        private string expandedPropertyValue = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="propertyInfo">the property grid item the child properties belong to</param>
        public ExpandedProperty(PropertyGridItem propertyInfo)
        {
            this.propertyInfo = propertyInfo;
        }

        /// <summary>
        /// Gets the property grid item the child properties belong to.
        /// </summary>
        [Browsable(false)]
        public PropertyGridItem PropertyInfo
        {
            get { return propertyInfo; }
        }

        /// <summary>
        /// Gets the row that shows this value.
        /// </summary>
        [Browsable(false)]
        public GridProperty ParentProperty
        {
            get { return parentProperty; }
        }

        /// <summary>
        /// Gets the rows shown below the parent row.
        /// </summary>
        [Browsable(false)]
        public List<GridProperty> ListOfChildProperties
        {
            get { return listOfChildProperties; }
        }

        /// <summary>
        /// Gets or sets a text shown in the parent row instead of the operand.
        /// </summary>
        [Browsable(false)]
        public string ExpandedPropertyValue
        {
            get { return expandedPropertyValue; }
            set { expandedPropertyValue = value; }
        }

        /// <summary>
        /// Sets the row that shows this value.
        /// </summary>
        public void AddParentProperty(GridProperty property)
        {
            parentProperty = property;
        }

        /// <summary>
        /// Adds a row shown below the parent row.
        /// </summary>
        public void AddChildProperty(GridProperty property)
        {
            listOfChildProperties.Add(property);
        }

        /// <summary>
        /// Gets the tag name or device address of an operand; a group without operand has none.
        /// </summary>
        public virtual string GetAllocationNumber(int operandNumber)
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the tag name or device address of the operand behind the named property; a group
        /// without operand has none.
        /// </summary>
        public virtual string GetAllocationNumber(int operandNumber, string propertyName)
        {
            return string.Empty;
        }

        /// <summary>
        /// The text the grid shows in the parent row.
        /// </summary>
        public override string ToString()
        {
            return TypeDescriptor.GetConverter(this).ConvertToString(this);
        }
    }
}
