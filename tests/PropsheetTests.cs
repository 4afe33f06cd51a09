/*
 * Checks how property sheet rows reach a PropertyGrid. TypeDescriptor turns a PropertyGridItem's
 * GridProperty list into descriptors, reads values through the item's GetValue event and writes
 * them through its SetValue event, which also carries the old value. CreateItem backs these events
 * with a plain map and a log of edits. OperandProperty supplies fixed operand texts so the
 * expanded-row converter can be checked without a rung.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The property grid item of the property sheets, as the PropertyGrid sees it through
    /// TypeDescriptor.
    /// </summary>
    public class PropsheetTests
    {
        /// <summary>
        /// A grid item whose values live in a map, as the property sheet base keeps them.
        /// </summary>
        private static PropertyGridItem CreateItem(Dictionary<string, object> values, List<PropertySpecEventArgs> edits)
        {
            PropertyGridItem item = new PropertyGridItem();
            // A property's default value is returned before the map is consulted; with no default,
            // the lookup throws for a name the map lacks.
            item.GetValue += (sender, e) => e.Value = e.Property.DefaultValue ?? values[e.Property.Name];
            // Each write is logged before the map changes, so a test can check both the event and
            // the stored value.
            item.SetValue += (sender, e) => { edits.Add(e); values[e.Property.Name] = e.Value; };
            return item;
        }

        private static GridProperty TextProperty(string name, params Attribute[] attributes)
        {
            // Category Device Setting, a string edited through TextBoxControl; in these tests its
            // value is read from the map.
            GridProperty property = new GridProperty(name, typeof(string), "Device Setting", string.Empty, null, typeof(WindLDR.GlobalPropertySheetManager.Controls.TextBoxControl), typeof(string));
            property.Attributes = attributes;
            return property;
        }

        /// <summary>
        /// An operand whose text is read from a list, as LDRExpandedProperty reads the rung element.
        /// </summary>
        private class OperandProperty : ExpandedProperty
        {
            private readonly string[] operands;

            public OperandProperty(PropertyGridItem item, params string[] operands) : base(item)
            {
                this.operands = operands;
            }

            /// <summary>
            /// Single-operand text is entry operandNumber, so with entries D0000 and Pump, operand
            /// 1 gives Pump.
            /// </summary>
            public override string GetAllocationNumber(int operandNumber)
            {
                return operands[operandNumber];
            }

            /// <summary>
            /// Paired text joins entries 2n and 2n+1 with " , ", so with D0000 to D0003, operand 1
            /// gives "D0002 , D0003".
            /// </summary>
            public override string GetAllocationNumber(int operandNumber, string propertyName)
            {
                return operands[operandNumber * 2] + " , " + operands[operandNumber * 2 + 1];
            }
        }

        [Fact]
        public void AnEditInTheGridReachesTheSheetWithTheOldValue()
        {
            Dictionary<string, object> values = new Dictionary<string, object> { { "TagName_0", "D0010" } };
            List<PropertySpecEventArgs> edits = new List<PropertySpecEventArgs>();
            PropertyGridItem item = CreateItem(values, edits);
            item.Properties.Add(TextProperty("TagName_0", new OrderedDisplayNameAttribute(1, 1, string.Empty, "Tag Name"), ReadOnlyAttribute.No));

            PropertyDescriptor row = TypeDescriptor.GetProperties(item)["TagName_0"];
            // The write goes through the descriptor, as a grid edit would; the logged old value is
            // D0010, the map's value before M0001 was stored.
            row.SetValue(item, "M0001");

            Assert.Equal("Tag Name", row.DisplayName);
            Assert.Equal("Device Setting", row.Category);
            Assert.Equal("M0001", row.GetValue(item));
            PropertySpecEventArgs edit = Assert.Single(edits);
            Assert.Equal("TagName_0", edit.Property.Name);
            Assert.Equal("M0001", edit.Value);
            Assert.Equal("D0010", edit.OldValue);
        }

        [Fact]
        public void AnExpandedRowShowsItsOperandAndEditsItsChildrenThroughTheGridItem()
        {
            Dictionary<string, object> values = new Dictionary<string, object> { { "Comment_1", "old" } };
            List<PropertySpecEventArgs> edits = new List<PropertySpecEventArgs>();
            PropertyGridItem item = CreateItem(values, edits);
            OperandProperty operand = new OperandProperty(item, "D0000", "Pump");
            GridProperty parent = new GridProperty("TagName_1", operand.GetType(), "Device Setting", string.Empty, operand, string.Empty, typeof(LDRExpandedPropertyConverter));
            operand.AddParentProperty(parent);
            operand.AddChildProperty(TextProperty("Comment_1"));
            item.Properties.Add(parent);

            PropertyDescriptor row = TypeDescriptor.GetProperties(item)["TagName_1"];
            TypeConverter converter = row.Converter;
            // The converter lists the expanded value's children; writing one with the operand as
            // the component still reaches the item's SetValue and the map.
            PropertyDescriptorCollection children = converter.GetProperties(null, row.GetValue(item));
            children["Comment_1"].SetValue(operand, "Main pump");

            // The row shows entry 1, Pump, which matches the _1 suffix of TagName_1.
            Assert.Equal("Pump", converter.ConvertToString(row.GetValue(item)));
            Assert.Equal("Main pump", values["Comment_1"]);
            Assert.Equal("old", edits.Single().OldValue);
            // Typed text converts back unchanged.
            Assert.Equal("M0100", converter.ConvertFromString("M0100"));
        }

        [Fact]
        public void APointRowShowsBothCoordinatesAndAFixedTextWinsOverTheOperand()
        {
            PropertyGridItem item = CreateItem(new Dictionary<string, object>(), new List<PropertySpecEventArgs>());
            OperandProperty point = new OperandProperty(item, "D0000", "D0001", "D0002", "D0003");
            point.AddParentProperty(new GridProperty("Point_1", point.GetType(), "Points"));
            OperandProperty digits = new OperandProperty(item, "D0000");
            digits.AddParentProperty(new GridProperty("TagName_0", digits.GetType(), "Digits"));
            digits.ExpandedPropertyValue = "BCD";
            LDRExpandedPropertyConverter converter = new LDRExpandedPropertyConverter();

            Assert.Equal("D0002 , D0003", converter.ConvertToString(point));
            // A set ExpandedPropertyValue is shown in place of the operand D0000.
            Assert.Equal("BCD", converter.ConvertToString(digits));
        }

        [Fact]
        public void ARowLockedForTypingStillShowsItsValueAndReadOnlyIsSwappedByAttribute()
        {
            Dictionary<string, object> values = new Dictionary<string, object> { { "TagName_1", "D0002" }, { "Comment_1", "x" } };
            PropertyGridItem item = CreateItem(values, new List<PropertySpecEventArgs>());
            GridProperty locked = TextProperty("TagName_1", ReadOnlyAttribute.No);
            // ProReadOnly takes string conversion away from the converter, but the descriptor
            // itself stays writable, as the assertions below show.
            locked.ProReadOnly = true;
            item.Properties.Add(locked);
            // ReadOnlyAttribute.Yes makes the descriptor read-only while its converter still
            // accepts strings.
            item.Properties.Add(TextProperty("Comment_1", ReadOnlyAttribute.Yes));

            PropertyDescriptorCollection rows = TypeDescriptor.GetProperties(item);

            Assert.False(rows["TagName_1"].Converter.CanConvertFrom(typeof(string)));
            Assert.Equal("D0002", rows["TagName_1"].Converter.ConvertToString(rows["TagName_1"].GetValue(item)));
            Assert.False(rows["TagName_1"].IsReadOnly);
            Assert.True(rows["Comment_1"].IsReadOnly);
            Assert.True(rows["Comment_1"].Converter.CanConvertFrom(typeof(string)));
        }

        [Fact]
        public void OrderedNamesSortInTheirPositionsAndUnknownKeysFallBackToTheDefault()
        {
            // The first argument is the position that the sort below follows; an unknown or empty
            // resource key falls back to the last argument as the display text.
            List<string> names = new List<string>
            {
                new OrderedDisplayNameAttribute(3, 3, "NO_SUCH_KEY_X", "Alpha").DisplayName,
                new OrderedDisplayNameAttribute(1, 3, "NO_SUCH_KEY_Y", "Zulu").DisplayName,
                new OrderedDisplayNameAttribute(2, 3, string.Empty, "Mike").DisplayName,
            };

            names.Sort(StringComparer.CurrentCulture);

            // A culture sort gives Zulu, Mike, Alpha, the order of the positions and not of the
            // alphabet, so the display names carry leading tab or zero-width characters that
            // TrimStart removes.
            Assert.Equal(new[] { "Zulu", "Mike", "Alpha" }, names.Select(n => n.TrimStart('\t', '\u200B')).ToArray());
            // Position 3 of 3 carries no such prefix: its name equals Alpha untrimmed.
            Assert.Equal("Alpha", names[2]);
        }
    }
}
