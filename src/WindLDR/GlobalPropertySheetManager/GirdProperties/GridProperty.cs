using System;

namespace WindLDR.GlobalPropertySheetManager.GirdProperties
{
    /// <summary>
    /// One row of a property grid item: its name, type, category, the value shown when it has one
    /// of its own (DefaultValue), the editor and converter types and the attributes the grid reads.
    /// </summary>
    public class GridProperty
    {
        private string name;
        private Type propertyType;
        private string category;
        private string description;
        private object defaultValue;
        private string editorTypeName;
        private string converterTypeName;
        private Attribute[] attributes;
        private bool proReadOnly;

        /// <summary>
        /// Constructor of an empty property.
        /// </summary>
        public GridProperty()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GridProperty(string name, Type type, string category)
        {
            this.name = name;
            this.propertyType = type;
            this.category = category;
        }

        /// <summary>
        /// Constructor with the editor given by its type.
        /// </summary>
        public GridProperty(string name, Type type, string category, string description, object defaultValue, Type editor, Type typeConverter)
            : this(name, type, category, description, defaultValue, (editor == null) ? null : editor.AssemblyQualifiedName, typeConverter)
        {
        }

        /// <summary>
        /// Constructor with the editor given by its type name; an empty name keeps the editor of
        /// the property type.
        /// </summary>
        public GridProperty(string name, Type type, string category, string description, object defaultValue, string editor, Type typeConverter)
            : this(name, type, category)
        {
            this.description = description;
            this.defaultValue = defaultValue;
            this.editorTypeName = string.IsNullOrEmpty(editor) ? null : editor;
            this.converterTypeName = (typeConverter == null) ? null : typeConverter.AssemblyQualifiedName;
        }

        /// <summary>
        /// Gets the name the property is stored under.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Gets the type of the value of the property.
        /// </summary>
        public Type PropertyType
        {
            get { return propertyType; }
        }

        /// <summary>
        /// Gets the category the grid shows the property in.
        /// </summary>
        public string Category
        {
            get { return category; }
        }

        /// <summary>
        /// Gets the help text of the property.
        /// </summary>
        public string Description
        {
            get { return description; }
        }

        /// <summary>
        /// Gets the value object of the property (the ExpandedProperty of a parent row), or null.
        /// </summary>
        public object DefaultValue
        {
            get { return defaultValue; }
        }

        /// <summary>
        /// Gets the assembly qualified name of the UITypeEditor, or null.
        /// </summary>
        public string EditorTypeName
        {
            get { return editorTypeName; }
        }

        /// <summary>
        /// Gets the assembly qualified name of the TypeConverter, or null.
        /// </summary>
        public string ConverterTypeName
        {
            get { return converterTypeName; }
        }

        /// <summary>
        /// Gets or sets the attributes (display name, read only) the grid shows the property with.
        /// </summary>
        public Attribute[] Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        /// <summary>
        /// Gets or sets whether the text of the property can not be typed in; its editor still
        /// sets it.
        /// </summary>
        public bool ProReadOnly
        {
            get { return proReadOnly; }
            set { proReadOnly = value; }
        }
    }
}
