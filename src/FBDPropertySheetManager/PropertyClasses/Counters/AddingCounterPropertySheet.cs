/*
 * Configures the shared counter property sheet for an adding counter. The sheet has one editable
 * operand and ten properties. Input rows are labelled Reset Input (0) and Up Clock Input (1).
 * There is a single block-specific Preset Value tag property.
 */
using System.Windows.Forms;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.ResourceManagement;

using CounterProptertySheet = FBDPropertySheetManager.PropertyClasses.Counters.CounterPropertySheet;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.Counters
{
    public class AddingCounterPropertySheet : CounterProptertySheet
    {
        #region Constructor
        public AddingCounterPropertySheet(FBCommonInterfaces.IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Only the preset value operand is user-editable on this block.
            noOfEditableOperands = 1;
        }
        #endregion

        #region Functions
        public override void SetPropertyCount()
        {
            totalProperties = 10;
        }
        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys are input connector indexes; the base sheet uses them to label each input row,
            // so they must match the block's input order.
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("RESET_INPUT_1", "Reset Input"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("CLOCK_INPUT_1", "Up Clock Input"));
        }          
        public override void CreateBlockSpecificProperties()
        {
            string displayName = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
            // Index 1 yields the property name TagName_1 for the preset value, grouped under the
            // parameters category.
            base.CreateCustomProperties(displayName, "TagName_", 1, categoryParameters);
        }   
        #endregion

    }
}
