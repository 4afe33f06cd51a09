/*
 * Selects which sections a printout includes, from cover page and ladder to settings pages, and
 * holds ladder and tag name print options and three footer strings.
 */
namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface that has Print Items Properties
	/// </summary>
    public interface IPrintItems
    {
		bool CoverPage { get; set; }

		bool Ladder { get; set; }

		bool FunctionAreaSettings { get; set; }

		bool CrossReference { get; set; }

		bool TagName{ get; set; }

		bool ExDataRegisterSettings { get; set; }

		bool ExpansionModuleSettings { get; set; }

		ILadderSettings LadderSettings { get; set; }

		ITagNamePrintSettings TagNamePrintSettings { get; set; }

		bool GeneralSettings{ get; set; }

		string FooterSetting1 { get; set; }

		string FooterSetting2 { get; set; }

		string FooterSetting3 { get; set; }
    }
}
