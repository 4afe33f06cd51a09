using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR
{
    /// <summary>
    /// The printed project: the pages the program adds (cover page, ladder, listings, diagram),
    /// each between the header and footer texts of the print settings.
    /// </summary>
    public class ProjectPrintDocument : PrintDocument
    {
        private readonly IPrintSettings settings;
        private readonly bool footerColumns;
        private readonly List<Func<Rectangle, IEnumerable<Action<Graphics, Rectangle>>>> sections = new List<Func<Rectangle, IEnumerable<Action<Graphics, Rectangle>>>>();
        private readonly Font font = new Font(FontFamily.GenericMonospace, 9);
        private List<Action<Graphics, Rectangle>> pages;
        private int pageIndex;
        private float textScale = 1;

        /// <summary>
        /// A document of the project saved under fileName, printed as its print settings say:
        /// with their header and footer texts, or (footerColumns, as the FBD print settings set
        /// them) with the three footer items.
        /// </summary>
        public ProjectPrintDocument(IPrintSettings settings, string fileName, bool footerColumns)
        {
            this.settings = settings;
            this.footerColumns = footerColumns;
            DocumentName = string.IsNullOrEmpty(fileName) ? XMLResourceManager.Default.GetMLString("IDS_UNTITLED", "Untitled") : System.IO.Path.GetFileNameWithoutExtension(fileName);
        }

        /// <summary>
        /// Adds a part of the document: given the part of a page it may draw into, it gives its
        /// pages, each drawn into that part.
        /// </summary>
        public void AddSection(Func<Rectangle, IEnumerable<Action<Graphics, Rectangle>>> section)
        {
            sections.Add(section);
        }

        /// <summary>
        /// Adds the lines under their title, as many pages as they take.
        /// </summary>
        public void AddTextPages(string title, IList<string> lines)
        {
            AddSection(content => TextPages(title, lines, Math.Max(1, content.Height / font.Height - 2)));
        }

        private IEnumerable<Action<Graphics, Rectangle>> TextPages(string title, IList<string> lines, int linesPerPage)
        {
            for (int first = 0; first == 0 || first < lines.Count; first += linesPerPage)
            {
                int start = first;
                yield return (graphics, bounds) =>
                {
                    System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
                    graphics.ScaleTransform(textScale, textScale);
                    graphics.DrawString(title, new Font(font, FontStyle.Bold), Brushes.Black, bounds.Left, bounds.Top);
                    for (int i = start; i < lines.Count && i < start + linesPerPage; i++)
                    {
                        graphics.DrawString(lines[i], font, Brushes.Black, bounds.Left, bounds.Top + (i - start + 2) * font.Height);
                    }
                    graphics.Restore(state);
                };
            }
        }

        /// <summary>
        /// Adds the cover page: the ladder information, the programmer's and the user's fields
        /// the cover page settings tick, and the comment.
        /// </summary>
        public void AddCoverPage()
        {
            ILadderInfoSettings info = settings.LadderInfoSettings;
            ICoverPageSettings cover = settings.CoverPageSettings;
            XMLResourceManager texts = XMLResourceManager.Default;
            List<string> lines = new List<string>();
            Action<bool, string, string, string> add = (ticked, key, text, value) => { if (ticked) lines.Add(texts.GetMLString(key, text) + ": " + value); };
            add(cover.LadderInfoCPS.Title, "COVERSET_LADDERINFO_TITLE", "Title", info.LadderInfo.Title);
            add(cover.LadderInfoCPS.CreatedOn, "COVERSET_LADDERINFO_CREATED", "Created on", info.LadderInfo.CreatedOn.ToString(GlobalFunctions.GetSystemDateFormat()));
            add(cover.LadderInfoCPS.DeliveredOn, "IDS_DELIVERED_ON_LADDER_INFO", "Delivered on", info.LadderInfo.DeliveredOn.ToString(GlobalFunctions.GetSystemDateFormat()));
            add(cover.LadderInfoCPS.ControlNo, "IDS_CONTROL_NO_LADDER_INFO", "Control No.", info.LadderInfo.ControlNo);
            add(cover.LadderInfoCPS.Version, "IDS_VER_LADDER_INFO", "Version", info.LadderInfo.Version);
            foreach (Tuple<string, IPersonInfoCPS, IPersonInfo> person in new[]
            {
                Tuple.Create("PROGRAMMER", cover.ProgrammerInfoCPS, info.ProgrammerInfo),
                Tuple.Create("USER", cover.UserInfoCPS, info.UserInfo)
            })
            {
                add(person.Item2.Company, "IDS_COMPANY_" + person.Item1 + "_INFO", "Company", person.Item3.Company);
                add(person.Item2.Department, "IDS_DEPARTMENT_" + person.Item1 + "_INFO", "Department", person.Item3.Department);
                add(person.Item2.Name, "IDS_NAME_" + person.Item1 + "_INFO", "Name", person.Item3.Name);
                add(person.Item2.Address, "IDS_ADDRESS_" + person.Item1 + "_INFO", "Address", person.Item3.Address);
                add(person.Item2.Phone, "IDS_PHONE_" + person.Item1 + "_INFO", "Phone", person.Item3.Phone);
                add(person.Item2.Fax, "IDS_FAX_" + person.Item1 + "_INFO", "Fax", person.Item3.Fax);
            }
            if (!string.IsNullOrEmpty(info.Comment))
            {
                lines.Add(string.Empty);
                lines.AddRange(info.Comment.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
            }
            AddTextPages(DocumentName, lines);
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            pages = null;
            pageIndex = 0;
            base.OnBeginPrint(e);
        }

        /// <summary>
        /// Draws the next page with the header above and the footer below it; the first page
        /// lays out the sections within the page's margins: for the ladder project those of its
        /// ladder settings (in mm), for the FBD diagram the page's own.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // Mono's printer graphics take text's coordinates and font size as points (1/72 inch)
            // and all else as hundredths of an inch, as on the preview: text is drawn scaled.
            textScale = !PrintController.IsPreview && Type.GetType("Mono.Runtime") != null ? 0.72f : 1;
            int line = font.Height * 2;
            ILadderSettings ladder = settings.Printitems.LadderSettings;
            Func<int, int> hundredths = GlobalFunctions.ConvertMMToOneBy100OfInch;
            Rectangle margins = footerColumns ? e.MarginBounds : Rectangle.FromLTRB(e.PageBounds.Left + hundredths(ladder.LadderListMarginLeft), e.PageBounds.Top + hundredths(ladder.LadderListMarginTop),
                e.PageBounds.Right - hundredths(ladder.LadderListMarginRight), e.PageBounds.Bottom - hundredths(ladder.LadderListMarginBottom));
            IHeaderAndFooterSettings headerFooter = settings.HeaderAndFooterSettings;
            // The header's line is kept only where there is a header: else the page starts at the margin.
            int top = footerColumns || !string.IsNullOrEmpty(headerFooter?.Header) ? line : 0;
            Rectangle content = new Rectangle(margins.Left, margins.Top + top, margins.Width, margins.Height - line - top);
            if (pages == null)
            {
                pages = sections.SelectMany(section => section(content)).ToList();
            }
            if (footerColumns)
            {
                string[] items = { settings.Printitems.FooterSetting1, settings.Printitems.FooterSetting2, settings.Printitems.FooterSetting3 };
                for (int i = 0; i < items.Length; i++)
                {
                    Rectangle column = new Rectangle(content.Left + i * content.Width / 3, content.Top, content.Width / 3, content.Height);
                    DrawLine(e.Graphics, FooterItem(items[i]), null, content.Bottom + font.Height, column);
                }
            }
            else if (headerFooter != null)
            {
                DrawLine(e.Graphics, headerFooter.Header, headerFooter.HeaderAlignment, content.Top - font.Height * 2, content);
                DrawLine(e.Graphics, headerFooter.Footer, headerFooter.FooterAlignment, content.Bottom + font.Height, content);
            }
            if (pageIndex < pages.Count && textScale != 1)
            {
                // The rung views and the diagram draw their own text, which Mono's printer graphics
                // misplace or leave out (above): the page is drawn as on the preview, into an image
                // of 3 dots a hundredth of an inch, and the image is printed.
                textScale = 1;
                using (Bitmap image = new Bitmap(content.Width * 3, content.Height * 3))
                using (Graphics drawn = Graphics.FromImage(image))
                {
                    drawn.Clear(Color.White);
                    drawn.ScaleTransform(3, 3);
                    pages[pageIndex](drawn, new Rectangle(Point.Empty, content.Size));
                    e.Graphics.DrawImage(image, content);
                }
            }
            else if (pageIndex < pages.Count)
            {
                Region clip = e.Graphics.Clip;
                e.Graphics.SetClip(content);
                pages[pageIndex](e.Graphics, content);
                e.Graphics.Clip = clip;
            }
            pageIndex++;
            e.HasMorePages = pageIndex < pages.Count;
        }

        /// <summary>
        /// The text of a footer item of the FBD print settings (the texts its list offers).
        /// </summary>
        private string FooterItem(string item)
        {
            XMLResourceManager texts = XMLResourceManager.Default;
            if (item == texts.GetMLString("PLC_TYPE_1"))
            {
                return GlobalFunctions.CurrentPLC;
            }
            if (item == texts.GetMLString("COVERSET_LADDERINFO_TITLE"))
            {
                return settings.LadderInfoSettings.LadderInfo.Title;
            }
            if (item == texts.GetMLString("COVERSET_LADDERINFO_CREATED"))
            {
                return settings.LadderInfoSettings.LadderInfo.CreatedOn.ToString(GlobalFunctions.GetSystemDateFormat());
            }
            return item == texts.GetMLString("IDS_PAGE_MAX_PAGE_01") ? "-Page#-" : string.Empty;
        }

        /// <summary>
        /// A header or footer text on its line, aligned as its setting says (null centre, true
        /// left, false right), with the page tokens the print settings insert filled in.
        /// </summary>
        private void DrawLine(Graphics graphics, string text, bool? alignment, int top, Rectangle content)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            text = text.Replace("-Page#-", (pageIndex + 1) + "/" + pages.Count).Replace("-Page-", (pageIndex + 1).ToString());
            // Drawn at its point (Mono's printing leaves out text drawn into a rectangle or
            // aligned on a point): the space the text leaves on the line goes before it (right),
            // half before it (centre) or after it (left).
            System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
            graphics.ScaleTransform(textScale, textScale);
            float space = content.Width - graphics.MeasureString(text, font).Width;
            graphics.DrawString(text, font, Brushes.Black, content.Left + (alignment == null ? space / 2 : alignment.Value ? 0 : space), top);
            graphics.Restore(state);
        }
    }
}
