/*
 * Configures the property sheet for a Schmitt trigger block by reusing the comparison sheet and
 * changing only its property count and the category names of its four input positions. Those
 * positions are the execution input, the comparison value, and the ON and OFF thresholds.
 */
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.Globals.ResourceManagement;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    public class SchmittTriggerPropertySheet : ComparisonPropertySheet
    {
        public SchmittTriggerPropertySheet(IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        public override void SetPropertyCount()
        {
            totalProperties = 21;
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys 0 to 3 are zero-based input indices, and each lookup passes default English
            // text along with its resource key.
            string strCategory = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input");
            mapCategory.Add(0, strCategory);

            strCategory = XMLResourceManager.Default.GetMLString("COMPARISON_VALUE", "Comparison Value");
            mapCategory.Add(1, strCategory);

            strCategory = XMLResourceManager.Default.GetMLString("ON_THRESHOLD_0", "ON Threshold");
            mapCategory.Add(2, strCategory);

            strCategory = XMLResourceManager.Default.GetMLString("OFF_THRESHOLD_0", "OFF Threshold");
            mapCategory.Add(3, strCategory);
        }
    }

}
