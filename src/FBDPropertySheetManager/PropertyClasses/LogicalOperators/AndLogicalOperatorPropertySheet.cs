/*
 * Property sheet for the AND logical operator block; it hands the block, tag provider and symbol
 * table to the shared logical-operator sheet, whose inherited methods build and update every
 * property.
 */
using FBCommonInterfaces;

namespace FBDPropertySheetManager.PropertyClasses.LogicalOperators
{
    #region CLASS AndLogicOperatorPropertySheet
    /// <summary>
    ///  Represents the entity class that defines @AndLogicalOperatorPropertySheet
    /// </summary>
    public class AndLogicalOperatorPropertySheet : LogicalOperatorPropetySheet
    {
        public AndLogicalOperatorPropertySheet(IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable) : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }
    }
    #endregion
}
