/*
 * Holds the objects that a function-block property grid works against: the block being edited, the
 * tag provider, the symbol table and a circuit diagram. Each is exposed through a read/write
 * property. The constructor fills in the block, the tag provider and the symbol table, and creates
 * an empty property spec collection. The circuit stays null until a caller sets it. The
 * SymbolTable and TagManager properties are marked Browsable(false), so a property grid bound to
 * this object does not list them.
 */
using System.ComponentModel;

using WindLDR.GlobalPropertySheetManager.GirdProperties;


using FBCommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using FBDConfigurationManagement;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.TagManager;


namespace FBDPropertySheetManager.GridProperties
{
    public class FBDPropertyGridItem : PropertyGridItem
    {
        #region Instance Variables
        PropertySpecCollection properties;
        IFunctionBlock functionBlock;
        ISymbolTable symbolTable;
        ICircuitDiagram circuit;

        /// <summary>
        /// The constructor assigns the TagManager parameter over this default, so the TagProvider
        /// created here is replaced on every construction, even when the argument is null.
        /// </summary>
        ITagProvider tagManager = new TagProvider();
        #endregion

        #region Constructor
        public FBDPropertyGridItem(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
        {

            properties = new PropertySpecCollection();
            functionBlock = element;
            TagManager = tagManagerProvider;

            SymbolTable = symbolTable;
        } 
        #endregion
        [Browsable(false)]
        public ISymbolTable SymbolTable
        {
            set
            {
                symbolTable = value;
            }
            get
            {
                return symbolTable;
            }
        }

        [Browsable(false)]
        public ITagProvider TagManager
        {
            get
            {
                return tagManager;
            }
            set
            {
                tagManager = value;
            }
        }

        public IFunctionBlock FunctionBlock
        {
            get
            {
                return functionBlock;
            }
            set
            {
                functionBlock = value;
            }
        }

        public ICircuitDiagram Circuit
        {
            get
            {
                return circuit;
            }
            set
            {
                circuit = value;
            }
        }
    }
}
