// Stand-in for the HTML document library (namespace SystemHtml) that 001 CustomHtmlData uses to read and
// rewrite web pages: a parse of HTML into elements, text and attributes, search by element name and
// attribute, and writing the HTML back. Attribute values are kept as written (quotes included), and a tag's
// attributes are split at white space, so written-back HTML keeps the page's own text.
namespace SystemHtml
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// A node of a document: an element or a piece of text.
    /// </summary>
    public abstract class HtmlNode
    {
        /// <summary>
        /// The node written as HTML.
        /// </summary>
        public abstract string HTML { get; }

        /// <summary>
        /// Position of the node in the list it was last added to; -1 when it is in none.
        /// </summary>
        public int Index
        {
            get { return this.Owner == null ? -1 : this.Owner.IndexOf(this); }
        }

        internal HtmlNodeCollection Owner { get; set; }

        public bool IsElement()
        {
            return this is HtmlElement;
        }

        public bool IsText()
        {
            return this is HtmlText;
        }

        public override string ToString()
        {
            return this.HTML;
        }
    }

    /// <summary>
    /// Text, a comment or a declaration, kept as written.
    /// </summary>
    public class HtmlText : HtmlNode
    {
        public HtmlText(string text)
        {
            this.Text = text;
        }

        public string Text { get; set; }

        public override string HTML
        {
            get { return this.Text; }
        }
    }

    /// <summary>
    /// An attribute of an element; Value is kept as written (with its quotes), or null when it has none.
    /// </summary>
    public class HtmlAttribute
    {
        public HtmlAttribute(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public string HTML
        {
            get { return this.Value == null ? this.Name : this.Name + "=" + this.Value; }
        }
    }

    /// <summary>
    /// The attributes of an element.
    /// </summary>
    public class HtmlAttributeCollection : List<HtmlAttribute>
    {
        /// <summary>
        /// The first attribute with the name (any case); null when there is none.
        /// </summary>
        public HtmlAttribute FindByName(string name)
        {
            return this.Find(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// An element with its attributes and child nodes.
    /// </summary>
    public class HtmlElement : HtmlNode
    {
        private static readonly HashSet<string> VoidElements = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "track", "wbr"
        };

        public HtmlElement(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; }

        public HtmlAttributeCollection Attributes { get; } = new HtmlAttributeCollection();

        public HtmlNodeCollection Nodes { get; } = new HtmlNodeCollection();

        /// <summary>
        /// The tag ended with "/>".
        /// </summary>
        internal bool SelfClosed { get; set; }

        internal bool IsVoid
        {
            get { return VoidElements.Contains(this.Name); }
        }

        public override string HTML
        {
            get
            {
                StringBuilder html = new StringBuilder("<").Append(this.Name);
                foreach (HtmlAttribute attribute in this.Attributes)
                {
                    html.Append(' ').Append(attribute.HTML);
                }

                if (this.SelfClosed)
                {
                    return html.Append("/>").ToString();
                }

                html.Append('>');
                if (this.IsVoid && this.Nodes.Count == 0)
                {
                    return html.ToString();
                }

                foreach (HtmlNode node in this.Nodes)
                {
                    html.Append(node.HTML);
                }

                return html.Append("</").Append(this.Name).Append('>').ToString();
            }
        }
    }

    /// <summary>
    /// A list of nodes with searches.
    /// </summary>
    public class HtmlNodeCollection : IEnumerable<HtmlNode>
    {
        private readonly List<HtmlNode> nodes = new List<HtmlNode>();

        public int Count
        {
            get { return this.nodes.Count; }
        }

        public HtmlNode this[int index]
        {
            get { return this.nodes[index]; }
        }

        public void Add(HtmlNode node)
        {
            this.nodes.Add(node);
            node.Owner = this;
        }

        public void RemoveAt(int index)
        {
            this.nodes.RemoveAt(index);
        }

        public int IndexOf(HtmlNode node)
        {
            return this.nodes.IndexOf(node);
        }

        /// <summary>
        /// The elements with the name (any case), in these nodes and all their descendants.
        /// </summary>
        public HtmlNodeCollection FindByName(string name)
        {
            return this.FindByName(name, true);
        }

        /// <summary>
        /// The elements with the name (any case), in these nodes and, with searchChildren, their descendants.
        /// </summary>
        public HtmlNodeCollection FindByName(string name, bool searchChildren)
        {
            HtmlNodeCollection found = new HtmlNodeCollection();
            this.Find(found, e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase), searchChildren);
            return found;
        }

        /// <summary>
        /// The elements among these nodes and their descendants that have the attribute with the value
        /// (any case, quotes ignored).
        /// </summary>
        public HtmlNodeCollection FindByAttributeNameValue(string attributeName, string attributeValue)
        {
            HtmlNodeCollection found = new HtmlNodeCollection();
            this.Find(found, e =>
            {
                HtmlAttribute attribute = e.Attributes.FindByName(attributeName);
                return attribute != null && attribute.Value != null
                    && string.Equals(attribute.Value.Trim('"', '\''), attributeValue, StringComparison.OrdinalIgnoreCase);
            }, true);
            return found;
        }

        public IEnumerator<HtmlNode> GetEnumerator()
        {
            return this.nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private void Find(HtmlNodeCollection found, Predicate<HtmlElement> match, bool searchChildren)
        {
            foreach (HtmlNode node in this.nodes)
            {
                HtmlElement element = node as HtmlElement;
                if (element == null)
                {
                    continue;
                }

                if (match(element))
                {
                    found.Add(element);
                }

                if (searchChildren)
                {
                    element.Nodes.Find(found, match, true);
                }
            }
        }
    }

    /// <summary>
    /// A parsed HTML document.
    /// </summary>
    public class HtmlDocument
    {
        private static readonly HashSet<string> RawTextElements = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "script", "style" };

        public HtmlNodeCollection Nodes { get; } = new HtmlNodeCollection();

        /// <summary>
        /// The document written as HTML.
        /// </summary>
        public string HTML
        {
            get
            {
                StringBuilder html = new StringBuilder();
                foreach (HtmlNode node in this.Nodes)
                {
                    html.Append(node.HTML);
                }

                return html.ToString();
            }
        }

        /// <summary>
        /// Parses HTML, leaving out text that is only white space.
        /// </summary>
        public static HtmlDocument Create(string html)
        {
            return Create(html, false);
        }

        /// <summary>
        /// Parses HTML; wantSpaces keeps text that is only white space.
        /// </summary>
        public static HtmlDocument Create(string html, bool wantSpaces)
        {
            HtmlDocument document = new HtmlDocument();
            Stack<HtmlElement> open = new Stack<HtmlElement>();
            int index = 0;
            html = html ?? string.Empty;
            while (index < html.Length)
            {
                int tagStart = html.IndexOf('<', index);
                if (tagStart < 0)
                {
                    tagStart = html.Length;
                }

                if (tagStart > index)
                {
                    AddText(document, open, html.Substring(index, tagStart - index), wantSpaces);
                }

                if (tagStart >= html.Length)
                {
                    break;
                }

                if (string.CompareOrdinal(html, tagStart, "<!--", 0, 4) == 0)
                {
                    int end = html.IndexOf("-->", tagStart + 4, StringComparison.Ordinal);
                    end = end < 0 ? html.Length : end + 3;
                    AddNode(document, open, new HtmlText(html.Substring(tagStart, end - tagStart)));
                    index = end;
                    continue;
                }

                int tagEnd = html.IndexOf('>', tagStart);
                if (tagEnd < 0)
                {
                    AddText(document, open, html.Substring(tagStart), wantSpaces);
                    break;
                }

                string tag = html.Substring(tagStart + 1, tagEnd - tagStart - 1);
                index = tagEnd + 1;
                if (tag.StartsWith("!", StringComparison.Ordinal) || tag.StartsWith("?", StringComparison.Ordinal))
                {
                    AddNode(document, open, new HtmlText("<" + tag + ">"));
                }
                else if (tag.StartsWith("/", StringComparison.Ordinal))
                {
                    Close(open, tag.Substring(1).Trim());
                }
                else
                {
                    HtmlElement element = ParseTag(tag);
                    AddNode(document, open, element);
                    if (element.SelfClosed || element.IsVoid)
                    {
                        continue;
                    }

                    if (RawTextElements.Contains(element.Name))
                    {
                        int close = html.IndexOf("</" + element.Name, index, StringComparison.OrdinalIgnoreCase);
                        if (close < 0)
                        {
                            close = html.Length;
                        }

                        if (close > index)
                        {
                            element.Nodes.Add(new HtmlText(html.Substring(index, close - index)));
                        }

                        int closeEnd = html.IndexOf('>', close);
                        index = closeEnd < 0 ? html.Length : closeEnd + 1;
                        continue;
                    }

                    open.Push(element);
                }
            }

            return document;
        }

        private static HtmlElement ParseTag(string tag)
        {
            bool selfClosed = tag.EndsWith("/", StringComparison.Ordinal);
            if (selfClosed)
            {
                tag = tag.Substring(0, tag.Length - 1);
            }

            string[] parts = tag.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            HtmlElement element = new HtmlElement(parts.Length > 0 ? parts[0] : string.Empty) { SelfClosed = selfClosed };
            for (int i = 1; i < parts.Length; i++)
            {
                int equals = parts[i].IndexOf('=');
                element.Attributes.Add(equals < 0
                    ? new HtmlAttribute(parts[i], null)
                    : new HtmlAttribute(parts[i].Substring(0, equals), parts[i].Substring(equals + 1)));
            }

            return element;
        }

        private static void AddText(HtmlDocument document, Stack<HtmlElement> open, string text, bool wantSpaces)
        {
            if (wantSpaces || text.Trim().Length > 0)
            {
                AddNode(document, open, new HtmlText(text));
            }
        }

        private static void AddNode(HtmlDocument document, Stack<HtmlElement> open, HtmlNode node)
        {
            if (open.Count > 0)
            {
                open.Peek().Nodes.Add(node);
            }
            else
            {
                document.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Closes the nearest open element with the name; an end tag with no open element is dropped.
        /// </summary>
        private static void Close(Stack<HtmlElement> open, string name)
        {
            foreach (HtmlElement element in open)
            {
                if (string.Equals(element.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    while (open.Pop() != element)
                    {
                    }

                    return;
                }
            }
        }
    }
}
