/*
 * Groups all print configuration: the item selection, ladder info, cover page, header and footer,
 * and cross reference settings, each behind its own interface.
 */
namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface that has Print Settings Properties
	/// </summary>
    public interface IPrintSettings
    {
		IPrintItems Printitems { get; set; }

		ILadderInfoSettings LadderInfoSettings { get; set; }

		ICoverPageSettings CoverPageSettings { get; set; }

		IHeaderAndFooterSettings HeaderAndFooterSettings { get; set; }

		ICrossReferenceSettings CrossReferenceSettings { get; set; }
    }
}
