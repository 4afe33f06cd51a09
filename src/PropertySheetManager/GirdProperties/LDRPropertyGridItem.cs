/*
 * Carries the objects a property-grid row needs to open dialogs for one rung element: the element,
 * tag provider, symbol table, current program and ladder. Most are exposed as properties marked
 * Browsable(false), so the grid hides them while code such as LDRTextBoxWithButton reads them.
 */
using System.Collections.Generic;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.TagManager;
using System.ComponentModel;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.DialogManager;
using CommonInterfaces;
using System.Windows.Forms;

namespace PropertySheetManager.GirdProperties
{
    /// <summary>
    /// LDRPropertyGridItem provides the list of properties for the selected rung element in the propertysheet
    /// </summary>
    public class LDRPropertyGridItem : PropertyGridItem
    {

        private PropertySpecCollection properties;

        [Browsable(false)]
        public ISymbolTable SymbolTable
        {
            get { return symbolTable; }
            set { this.symbolTable = value; }
        }

        [Browsable(false)]
        public IRungElement RungElement
        {
            get { return rungElement; }
            set
            {
                this.rungElement = value;
            }
        }
        private IRungElement rungElement;

        private ISymbolTable symbolTable;
        [Browsable(false)]
        public ITagProvider TagManager
        {
            get { return tagManager; }
            set
            {
                this.tagManager = value;
            }
        }
        /// <summary>
        /// Starts as a new TagProvider, so an item made with the parameterless constructor still
        /// has a tag provider until another one is assigned.
        /// </summary>
        private ITagProvider tagManager = new TagProvider();
        private ILadder ladder;
        protected IProgram currentProgram;
 
        [Browsable(false)]
        public IProgram CurrentProgram
        {
            get { return currentProgram; }
            set { currentProgram = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public LDRPropertyGridItem() : base()
        {
            properties = new PropertySpecCollection();
        }

        /// <summary>
        /// Only this constructor creates the empty communicationDataList that the communication
        /// dialog reads and refills. The ladder is not a parameter here and is set only through
        /// LadderObject.
        /// </summary>
        public LDRPropertyGridItem(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, IProgram currentProgram)
            : base()
        {
            properties = new PropertySpecCollection();
            this.RungElement = element;
            this.TagManager = tagManagerProvider;
            this.SymbolTable = symbolTable;
            this.communicationDataList = new List<string>();
            this.CurrentProgram = currentProgram;
        }

        /// <summary>
        /// Read by the ping and email dialogs in LDRTextBoxWithButton; neither constructor sets it.
        /// </summary>
        public ILadder LadderObject
        {
            get { return ladder; }
            set { ladder = value; }
        }
    }
}
