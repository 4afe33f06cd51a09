using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Globals.Functions
{
    /// <summary>
    /// Converts between the data types of the instructions and the labels the data type lists
    /// show, such as "Word (W)". Each label ends with the bracketed symbol that
    /// RungElement.GetDataTypeSymbol gives, so a symbol alone is read back as well.
    /// </summary>
    public static class DataTypeHelperFunctions
    {
        /// <summary>
        /// The data types a list offers when no types are given, in this order.
        /// </summary>
        private static readonly EnumDataTypes[] defaultDataTypes = new EnumDataTypes[]
        {
            EnumDataTypes.Word, EnumDataTypes.Integer, EnumDataTypes.Double, EnumDataTypes.Long, EnumDataTypes.Float
        };

        /// <summary>
        /// The data types that have a label; GetDataType tries them in this order.
        /// </summary>
        private static readonly EnumDataTypes[] namedDataTypes = new EnumDataTypes[]
        {
            EnumDataTypes.Word, EnumDataTypes.Integer, EnumDataTypes.Double, EnumDataTypes.Long, EnumDataTypes.Float, EnumDataTypes.Bit
        };

        /// <summary>
        /// Returns the localized label of a data type, or an empty string for a type without one.
        /// </summary>
        public static string SelectDataType(EnumDataTypes dataType)
        {
            XMLResourceManager resManager = XMLResourceManager.Default;
            switch (dataType)
            {
                case EnumDataTypes.Word:
                    return resManager.GetMLString("IDS_Word", "Word (W)");
                case EnumDataTypes.Integer:
                    return resManager.GetMLString("IDS_Integer", "Integer (I)");
                case EnumDataTypes.Double:
                    return resManager.GetMLString("IDS_Double", "Double (D)");
                case EnumDataTypes.Long:
                    return resManager.GetMLString("IDS_Long", "Long (L)");
                case EnumDataTypes.Float:
                    return resManager.GetMLString("IDS_Float", "Float (F)");
                case EnumDataTypes.Bit:
                    return resManager.GetMLString("IDS_BIT", "Bit");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reads a label of SelectDataType, or a bracketed symbol such as "(W)", back into its data
        /// type. Any other text, null included, gives NoDataType.
        /// </summary>
        public static EnumDataTypes GetDataType(this string dataType)
        {
            if (string.IsNullOrEmpty(dataType))
            {
                return EnumDataTypes.NoDataType;
            }

            foreach (EnumDataTypes type in namedDataTypes)
            {
                if (dataType == SelectDataType(type))
                {
                    return type;
                }
            }

            // A symbol, or a label whose text differs but which still carries its symbol.
            foreach (EnumDataTypes type in namedDataTypes)
            {
                string label = SelectDataType(type);
                int open = label.LastIndexOf('(');
                if (open >= 0 && dataType.Contains(label.Substring(open)))
                {
                    return type;
                }
            }
            return GlobalFunctions.GetDataTypeSymbol(dataType);
        }

        /// <summary>
        /// Returns the data type of the selected entry of the list; NoDataType when none is
        /// selected.
        /// </summary>
        public static EnumDataTypes GetDataType(ComboBox cmbDataType)
        {
            if (cmbDataType.SelectedItem == null)
            {
                return EnumDataTypes.NoDataType;
            }
            return GetDataType(cmbDataType.SelectedItem.ToString());
        }

        /// <summary>
        /// Adds the label of a data type to the list; a type without a label adds nothing.
        /// </summary>
        public static void AddDataType(ComboBox cmbDataType, EnumDataTypes dataType)
        {
            string label = SelectDataType(dataType);
            if (label.Length > 0)
            {
                cmbDataType.Items.Add(label);
            }
        }

        /// <summary>
        /// Adds Word, Integer, Double, Long and Float to the list, in this order.
        /// </summary>
        public static void AddDefaultDataTypes(ComboBox cmbDataType)
        {
            foreach (EnumDataTypes dataType in defaultDataTypes)
            {
                AddDataType(cmbDataType, dataType);
            }
        }

        /// <summary>
        /// Fills the list with the given data types in the given order, or with the default ones
        /// when none are given. clearItems empties the list first, so a refill does not add the
        /// entries twice.
        /// </summary>
        public static void FillDataTypes(ComboBox cmbDataType, bool clearItems, params EnumDataTypes[] dataTypes)
        {
            if (clearItems)
            {
                cmbDataType.Items.Clear();
            }

            if (dataTypes == null || dataTypes.Length == 0)
            {
                AddDefaultDataTypes(cmbDataType);
                return;
            }

            foreach (EnumDataTypes dataType in dataTypes)
            {
                AddDataType(cmbDataType, dataType);
            }
        }
    }
}
