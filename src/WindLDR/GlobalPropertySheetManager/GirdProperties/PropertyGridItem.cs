using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace WindLDR.GlobalPropertySheetManager.GirdProperties
{
    /// <summary>
    /// The object a property sheet shows in the PropertyGrid. Its rows are the GridProperty
    /// entries of Properties; the grid reads and writes them through the GetValue and SetValue
    /// events, which the property sheet handles. It also holds the item lists of the drop-down
    /// editors and the callbacks the button editors use.
    /// </summary>
    public class PropertyGridItem : ICustomTypeDescriptor
    {
        /// <summary>
        /// Opens the settings of an instruction; returns the number chosen there.
        /// </summary>
        public delegate int delUpdateSpecialInstructionRung(int cursorID, params int[] settingTap);

        /// <summary>
        /// Rebuilds the property sheet.
        /// </summary>
        public delegate void delRefreshPropertySheet();

        /// <summary>
        /// Replaces the function block by one of another type.
        /// </summary>
        public delegate void delHandleFBTypeChange(FBD.CommonEnumerations.FBType newFBType, object sender);

        public delUpdateSpecialInstructionRung DelUpdateSpecialInstructionRung;
        public delRefreshPropertySheet DelRefreshPropertySheet;
        public delHandleFBTypeChange DelHandleFBTypeChange;

        /// <summary>
        /// The communication data selected for a communication instruction.
        /// </summary>
        public List<string> communicationDataList;

        private PropertySpecCollection properties = new PropertySpecCollection();
        private Dictionary<string, int> instrutions = new Dictionary<string, int>();
        private Dictionary<string, int> combineValueForInstrutions = new Dictionary<string, int>();
        private List<string> listOfDataTypes = new List<string>();
        private List<string> listOfRepeatResult = new List<string>();
        private List<string> listOfCounterType = new List<string>();
        private bool isUpdateFromDialogBox;

        /// <summary>
        /// Raised when the grid reads the value of a property.
        /// </summary>
        public event PropertySpecEventHandler GetValue;

        /// <summary>
        /// Raised when the grid writes the value of a property.
        /// </summary>
        public event PropertySpecEventHandler SetValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyGridItem()
        {
        }

        /// <summary>
        /// Gets the rows shown in the grid.
        /// </summary>
        [Browsable(false)]
        public PropertySpecCollection Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// Gets the instructions offered by the instruction drop-down, by display name.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, int> Instrutions
        {
            get { return instrutions; }
        }

        /// <summary>
        /// Gets the instruction ids by the combined values of several drop-downs.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, int> CombineValueForInstrutions
        {
            get { return combineValueForInstrutions; }
        }

        /// <summary>
        /// Gets or sets the items of the data type drop-down.
        /// </summary>
        [Browsable(false)]
        public List<string> ListOfDataTypes
        {
            get { return listOfDataTypes; }
            set { listOfDataTypes = value; }
        }

        /// <summary>
        /// Gets or sets the items of the repeat result drop-down.
        /// </summary>
        [Browsable(false)]
        public List<string> ListOfRepeatResult
        {
            get { return listOfRepeatResult; }
            set { listOfRepeatResult = value; }
        }

        /// <summary>
        /// Gets or sets the items of the counter type drop-down.
        /// </summary>
        [Browsable(false)]
        public List<string> ListOfCounterType
        {
            get { return listOfCounterType; }
            set { listOfCounterType = value; }
        }

        /// <summary>
        /// Gets or sets whether the value being set comes from a settings dialog.
        /// </summary>
        [Browsable(false)]
        public bool IsUpdateFromDialogBox
        {
            get { return isUpdateFromDialogBox; }
            set { isUpdateFromDialogBox = value; }
        }

        /// <summary>
        /// Asks the GetValue handler for the value of a property.
        /// </summary>
        internal object GetPropertyValue(GridProperty property)
        {
            PropertySpecEventArgs e = new PropertySpecEventArgs(property, null, null);
            if (GetValue != null)
            {
                GetValue(this, e);
            }
            return e.Value;
        }

        /// <summary>
        /// Hands a new value of a property to the SetValue handler.
        /// </summary>
        internal void SetPropertyValue(GridProperty property, object value)
        {
            PropertySpecEventArgs e = new PropertySpecEventArgs(property, value, GetPropertyValue(property));
            if (SetValue != null)
            {
                SetValue(this, e);
            }
        }

        #region ICustomTypeDescriptor

        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return (properties.Count > 0) ? new GridPropertyDescriptor(properties[0], this) : null;
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            return GridPropertyDescriptor.Create(properties, this);
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion
    }

    /// <summary>
    /// Describes a GridProperty to the PropertyGrid; reads and writes its value through the
    /// events of the property grid item it belongs to, whatever component the grid passes.
    /// </summary>
    internal class GridPropertyDescriptor : PropertyDescriptor
    {
        private GridProperty item;
        private PropertyGridItem owner;

        public GridPropertyDescriptor(GridProperty item, PropertyGridItem owner)
            : base(item.Name, GetAttributes(item))
        {
            this.item = item;
            this.owner = owner;
        }

        /// <summary>
        /// Descriptors of the given properties, all read and written through owner.
        /// </summary>
        public static PropertyDescriptorCollection Create(IEnumerable<GridProperty> items, PropertyGridItem owner)
        {
            List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
            foreach (GridProperty property in items)
            {
                descriptors.Add(new GridPropertyDescriptor(property, owner));
            }
            return new PropertyDescriptorCollection(descriptors.ToArray());
        }

        private static Attribute[] GetAttributes(GridProperty item)
        {
            List<Attribute> attributes = new List<Attribute>();
            if (item.Category != null)
            {
                attributes.Add(new CategoryAttribute(item.Category));
            }
            if (!string.IsNullOrEmpty(item.Description))
            {
                attributes.Add(new DescriptionAttribute(item.Description));
            }
            if (item.EditorTypeName != null)
            {
                attributes.Add(new EditorAttribute(item.EditorTypeName, typeof(UITypeEditor)));
            }
            if (item.ConverterTypeName != null)
            {
                attributes.Add(new TypeConverterAttribute(item.ConverterTypeName));
            }
            if (item.Attributes != null)
            {
                attributes.AddRange(item.Attributes);
            }
            return attributes.ToArray();
        }

        public override Type ComponentType
        {
            get { return typeof(PropertyGridItem); }
        }

        public override bool IsReadOnly
        {
            get { return Attributes.Contains(ReadOnlyAttribute.Yes); }
        }

        public override Type PropertyType
        {
            get { return item.PropertyType ?? typeof(string); }
        }

        /// <summary>
        /// A property whose ProReadOnly is set takes no typed text; its editor still sets it.
        /// </summary>
        public override TypeConverter Converter
        {
            get { return item.ProReadOnly ? new NoTextConverter(base.Converter) : base.Converter; }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override object GetValue(object component)
        {
            return owner.GetPropertyValue(item);
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            owner.SetPropertyValue(item, value);
            OnValueChanged(component, EventArgs.Empty);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        /// <summary>
        /// Shows and expands the value as the wrapped converter does, but converts no text back.
        /// </summary>
        private class NoTextConverter : TypeConverter
        {
            private TypeConverter inner;

            public NoTextConverter(TypeConverter inner)
            {
                this.inner = inner;
            }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return false;
            }

            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                return inner.ConvertTo(context, culture, value, destinationType);
            }

            public override bool GetPropertiesSupported(ITypeDescriptorContext context)
            {
                return inner.GetPropertiesSupported(context);
            }

            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                return inner.GetProperties(context, value, attributes);
            }
        }
    }
}
