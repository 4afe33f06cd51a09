using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Common.Multilang
{
    /// <summary>
    /// Raised when the loaded strings change, so that open screens can apply them again.
    /// </summary>
    public delegate void RefreshUIDelegate();

    /// <summary>
    /// Strings of the tag/comment editor for the selected language, loaded from the XML resource
    /// file at ResourceLocation: elements with a Key (or ID) attribute whose Value attribute or
    /// text is the string, and whose Description attribute (if any) is the longer description.
    /// A key that is not loaded is its own text.
    /// </summary>
    public class ResourceManager
    {
        private static readonly ResourceManager instance = new ResourceManager();
        private Dictionary<string, string> strings = new Dictionary<string, string>();
        private Dictionary<string, string> descriptions = new Dictionary<string, string>();
        private Dictionary<Control, string> controlKeys = new Dictionary<Control, string>();

        public event RefreshUIDelegate RefreshUI;

        public static ResourceManager Instance
        {
            get { return instance; }
        }

        public string ResourceLocation { get; set; }

        /// <summary>
        /// Reads the strings of ResourceLocation and tells the screens to refresh.
        /// </summary>
        public void LoadResources()
        {
            Dictionary<string, string> loaded = new Dictionary<string, string>();
            Dictionary<string, string> loadedDescriptions = new Dictionary<string, string>();
            XmlDocument document = new XmlDocument();
            document.Load(ResourceLocation);
            foreach (XmlElement element in document.SelectNodes("//*[@Key or @ID]"))
            {
                string key = element.HasAttribute("Key") ? element.GetAttribute("Key") : element.GetAttribute("ID");
                loaded[key] = element.HasAttribute("Value") ? element.GetAttribute("Value") : element.InnerText;
                if (element.HasAttribute("Description"))
                {
                    loadedDescriptions[key] = element.GetAttribute("Description");
                }
            }
            strings = loaded;
            descriptions = loadedDescriptions;
            RefreshUI?.Invoke();
        }

        public string GetString(string key)
        {
            string value;
            if (key != null && strings.TryGetValue(key, out value))
            {
                return value;
            }
            return key;
        }

        /// <summary>
        /// The description of a device by its resource ID.
        /// </summary>
        public string GetDescription(string resourceID)
        {
            string description;
            if (resourceID != null && descriptions.TryGetValue(resourceID, out description))
            {
                return description;
            }
            return GetString(resourceID);
        }

        /// <summary>
        /// Sets the text of the control and of all its child controls whose text (as first shown)
        /// is a key of the loaded strings.
        /// </summary>
        public void UpdateStrings(Control control)
        {
            string key;
            if (!controlKeys.TryGetValue(control, out key))
            {
                key = control.Text;
                controlKeys[control] = key;
                control.Disposed += (s, e) => controlKeys.Remove((Control)s);
            }
            if (!string.IsNullOrEmpty(key) && strings.ContainsKey(key))
            {
                control.Text = strings[key];
            }
            foreach (Control child in control.Controls)
            {
                UpdateStrings(child);
            }
        }
    }
}
