/*
 * Stores an id and a display text given to the constructor in private fields that have no
 * accessors.
 */
using System.Windows.Forms;

namespace WindLDR.ScriptManager.ConfigurationManager
{
    public class Item
    {
        string text = string.Empty;
        string id = string.Empty;

        public Item(string id, string text)
        {
            this.id = id;
            this.text = text;
        }

    }
}
