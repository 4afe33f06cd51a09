using System.Windows.Forms;
using System.ComponentModel;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace CommonClasses
{
    /// <summary>
    /// Base form for editor documents. File, controller and diagram details belong to each
    /// document, but the temporary folder is shared by the whole project.
    /// </summary>
    public class LDRDocument : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each document counts as a new project until this is set otherwise.
        /// </summary>
        private bool isNewProject = true;

        private static int _nextTabID = 1;                      // for tab IDs
        private int _tabIdentifier;                             // What the tab ID is (used for identifying tabs)

        private string sFilePath;                               // File path of the current document

        protected EnumPLCTypes sPLCType;                       // Document PLC type
        private string sPLCName;                                // PLC Name
        private int diagramID = -1;                             // Diagram ID
        private string fileName = string.Empty;                  // file name
        private System.ComponentModel.IContainer components;

        public LDRDocument()
        {
            InitializeComponent();
            // Numbers come from a counter shared by all documents, so IDs start at 1 and are never
            // reused within a run, even after a document closes.
            _tabIdentifier = _nextTabID++;
        }

        // Virtual property to get the document type - overridden in child classes
        public virtual DocumentTypes DocumentType
        {
            get { return DocumentTypes.MainProgram; }
        }

        // Read-only properties to get the document ID (tab identifier)
        public int ID
        {
            get { return _tabIdentifier; }
        }

        // Virtual property that can be use for Import/Export or Save options
        public virtual string FilePath
        {
            get { return sFilePath; }
            set { sFilePath = value; }
        }
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        // Virtual property for the diagram ID
        public virtual int DiagramID
        {
            get { return diagramID; }
            set { diagramID = value; }
        }

        // Temporary Folder path
        public string TemporaryFolderPath
        {
            // Stored globally rather than per document, so setting it from any document changes it
            // for all. The value passes through AppendDirectorySeparator before it is stored.
            set { GlobalFunctions.ProjectTemporaryFolderPath = GlobalFunctions.AppendDirectorySeparator(value); }
            get { return GlobalFunctions.ProjectTemporaryFolderPath; }
        }

        public bool IsNewProject
        {
            set { isNewProject = value; }
            get { return isNewProject; }
        }
        // Property to set and get PLC Name
        public string PLCName
        {
            get { return sPLCName; }
            set { sPLCName = value; }
        }
        public EnumPLCTypes PLCType
        {
            get { return sPLCType; }
            set { sPLCType = value; } 
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "LDRDocument";
        }
    }
}
