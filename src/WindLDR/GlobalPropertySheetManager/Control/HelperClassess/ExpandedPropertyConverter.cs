using System;
using System.ComponentModel;
using System.Globalization;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.Globals.Functions;

namespace WindLDR.GlobalPropertySheetManager.Control.HelperClassess
{
    /// <summary>
    /// Converter of an ExpandedProperty: shows its text in the parent row, takes the typed text as
    /// the new value and lists its child properties below the row.
    /// </summary>
    public class ExpandedPropertyConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                return value;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            ExpandedProperty expandedProperty = value as ExpandedProperty;
            if (destinationType == typeof(string) && expandedProperty != null)
            {
                if (!string.IsNullOrEmpty(expandedProperty.ExpandedPropertyValue) || expandedProperty.ParentProperty == null)
                {
                    return expandedProperty.ExpandedPropertyValue;
                }
                return GetOperandText(expandedProperty, expandedProperty.ParentProperty.Name);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            ExpandedProperty expandedProperty = value as ExpandedProperty;
            if (expandedProperty == null)
            {
                return base.GetProperties(context, value, attributes);
            }
            return GridPropertyDescriptor.Create(expandedProperty.ListOfChildProperties, expandedProperty.PropertyInfo);
        }

        /// <summary>
        /// The text of the operand behind the parent row; a group of rows has none.
        /// </summary>
        protected virtual string GetOperandText(ExpandedProperty expandedProperty, string parentName)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Converter of the expanded property of a ladder instruction: a point shows its x and y
    /// operands, any other row the operand numbered in its name.
    /// </summary>
    public class LDRExpandedPropertyConverter : ExpandedPropertyConverter
    {
        protected override string GetOperandText(ExpandedProperty expandedProperty, string parentName)
        {
            int operandNumber = GlobalFunctions.GetOperandNumberPropertyName(parentName);
            if (parentName.Contains("Point_"))
            {
                return expandedProperty.GetAllocationNumber(operandNumber, parentName);
            }
            return expandedProperty.GetAllocationNumber(operandNumber);
        }
    }

    /// <summary>
    /// Converter of the expanded property of a function block: block number, input and tag name
    /// rows count their operands from 1.
    /// </summary>
    public class FBDExpandedPropertyConverter : ExpandedPropertyConverter
    {
        protected override string GetOperandText(ExpandedProperty expandedProperty, string parentName)
        {
            int operandNumber;
            int.TryParse(parentName.Substring(parentName.LastIndexOf('_') + 1), out operandNumber);
            return expandedProperty.GetAllocationNumber(operandNumber, parentName);
        }
    }
}
