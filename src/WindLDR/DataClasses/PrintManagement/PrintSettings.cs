/*
 * Bundles the whole print configuration: item selection, ladder information, cover page flags,
 * header and footer, and cross-reference options. Each part is created with its defaults when
 * PrintSettings is built, so a new instance needs no further setup. The setters replace a part as
 * a whole and accept null, after which that getter returns null.
 */
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.PrintManagement
{
    public class PrintSettings : IPrintSettings
    {
        private IPrintItems printitems = new PrintItems();
        private ILadderInfoSettings ladderInfoSettings = new LadderInfoSettings();
        private ICoverPageSettings coverPageSettings = new CoverPageSettings();
        private IHeaderAndFooterSettings headerAndFooterSettings = new HeaderAndFooterSettings();
        private ICrossReferenceSettings crossReferenceSettings = new CrossReferenceSettings();

        public IPrintItems Printitems
        {
            get { return printitems; }
            set { printitems = value; }
        }

        public ILadderInfoSettings LadderInfoSettings
        {
            get { return ladderInfoSettings; }
            set { ladderInfoSettings = value; }
        }

        public ICoverPageSettings CoverPageSettings
        {
            get { return coverPageSettings; }
            set { coverPageSettings = value; }
        }

        public IHeaderAndFooterSettings HeaderAndFooterSettings
        {
            get { return headerAndFooterSettings; }
            set { headerAndFooterSettings = value; }
        }

        public ICrossReferenceSettings CrossReferenceSettings
        {
            get { return crossReferenceSettings; }
            set { crossReferenceSettings = value; }
        }
    }
}
