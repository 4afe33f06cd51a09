/*
 * Records which sections of a printout are selected, and carries the ladder and tag-name
 * sub-settings plus three footer strings. Only the ladder section starts selected; cover page,
 * function area, cross reference, tag name, data register, expansion module and general settings
 * all start off. The footer strings are looked up by key from XMLResourceManager.Default when an
 * instance is built and then stored. A later change to the resource language therefore does not
 * alter an existing instance's text.
 */
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PrintManagement
{
    public class PrintItems : IPrintItems
    {
        /// <summary>
        /// The section flags are independent; nothing here stops every flag from being false at
        /// once.
        /// </summary>
        private bool coverPage = false;
        private bool ladder = true;
        private bool functionAreaSettings = false;
        private bool crossReference = false;
        private bool tagName = false;
        private bool exDataRegisterSettings = false;
        private bool expansionModuleSettings = false;
        private bool generalSettings = false;
        /// <summary>
        /// Each lookup runs in the field initializer, before any constructor body, so
        /// XMLResourceManager.Default must already be usable when PrintItems is created.
        /// </summary>
        private string footerSetting1 = XMLResourceManager.Default.GetMLString("PLC_TYPE_1");
        private string footerSetting2 = XMLResourceManager.Default.GetMLString("COVERSET_LADDERINFO_TITLE");
        private string footerSetting3 = XMLResourceManager.Default.GetMLString("IDS_PAGE_MAX_PAGE_01");
        public bool CoverPage
        {
            get
            {
                return coverPage;
            }

            set
            {
                coverPage = value;
            }
        }
        public bool Ladder
        {
            get
            {
                return ladder;
            }

            set
            {
                ladder = value;
            }
        }
        public bool FunctionAreaSettings
        {
            get
            {
                return functionAreaSettings;
            }

            set
            {
                functionAreaSettings = value;
            }
        }
        public bool CrossReference
        {
            get
            {
                return crossReference;
            }

            set
            {
                crossReference = value;
            }
        }
        public bool TagName
        {
            get
            {
                return tagName;
            }

            set
            {
                tagName = value;
            }
        }
        public bool ExDataRegisterSettings
        {
            get
            {
                return exDataRegisterSettings;
            }

            set
            {
                exDataRegisterSettings = value;
            }
        }
        public bool ExpansionModuleSettings
        {
            get
            {
                return expansionModuleSettings;
            }

            set
            {
                expansionModuleSettings = value;
            }
        }
        /// <summary>
        /// Created at once with default values; the setter replaces the whole object and accepts
        /// null.
        /// </summary>
        private ILadderSettings ladderSettings = new LadderSettings();
        public ILadderSettings LadderSettings
        {
            get { return ladderSettings; }
            set { ladderSettings = value; }
        }
        /// <summary>
        /// Its flags all start true while the TagName section flag starts false; this class does
        /// not link the two.
        /// </summary>
        private ITagNamePrintSettings tagNamePrintSettings = new TagNamePrintSettings();
        public ITagNamePrintSettings TagNamePrintSettings
        {
            get { return tagNamePrintSettings; }
            set { tagNamePrintSettings = value; }
        }
        public bool GeneralSettings
        {
            get
            {
                return generalSettings;
            }

            set
            {
                generalSettings = value;
            }
        }
        /// <summary>
        /// The three footer settings are independent strings; assigning one does not change the
        /// others.
        /// </summary>
        public string FooterSetting1
        {
            get
            {
                return footerSetting1;
            }

            set
            {
                footerSetting1 = value;
            }
        }
        public string FooterSetting2
        {
            get
            {
                return footerSetting2;
            }

            set
            {
                footerSetting2 = value;
            }
        }
        public string FooterSetting3
        {
            get
            {
                return footerSetting3;
            }

            set
            {
                footerSetting3 = value;
            }
        }
    }
}
