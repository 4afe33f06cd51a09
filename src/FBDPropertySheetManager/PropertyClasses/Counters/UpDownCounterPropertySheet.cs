/*
 * Configures the shared counter property sheet for an up/down counter. The sheet has one editable
 * operand and twenty properties. Input rows are labelled Preset Input (0), Clock Input (1) and
 * Up/Down Selection Input (2). Three tag properties are created under the parameters category:
 * TagName_1 for the initial value, TagName_2 for the ON threshold and TagName_3 for the OFF
 * threshold.
 */
using System.Windows.Forms;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.ResourceManagement;

using CounterProptertySheet = FBDPropertySheetManager.PropertyClasses.Counters.CounterPropertySheet;

using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.Counters
{
   public class UpDownCounterPropertySheet : CounterProptertySheet
    {
        #region Constructor
       public UpDownCounterPropertySheet(FBCommonInterfaces.IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        } 
        #endregion

        #region Functions
        public override void SetPropertyCount()
        {
            totalProperties = 20;
        }
        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys are input connector indexes, so the three labels must follow the block's input
            // order.
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("PRESET_INPUT_CUD", "Preset Input"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("CLOCK_INPUT_0", "Clock Input"));
            mapCategory.Add(2, XMLResourceManager.Default.GetMLString("UP_DOWN_SELECTION_INPUT_0", "Up/Down Selection Input"));
        }       

        public override void CreateBlockSpecificProperties()
        {
            // The index advances by one per call, so the three parameters become TagName_1,
            // TagName_2 and TagName_3.
            int index = 1;
            string displayName = XMLResourceManager.Default.GetMLString("INITIAL_VALUE_0", "Initial Value");
            base.CreateCustomProperties(displayName, "TagName_", index, categoryParameters);

            index++;
            displayName = XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0", "ON Threshold");
            base.CreateCustomProperties(displayName, "TagName_", index, categoryParameters);

            index++;
            displayName = XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0", "OFF Threshold");
            CreateCustomProperties(displayName, "TagName_", index, categoryParameters);
        } 
        #endregion
    }
}
