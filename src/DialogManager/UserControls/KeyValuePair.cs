/*
 * Pairs two strings; ToString returns only the key, so controls listing these objects show the
 * key.
 */
namespace DialogManager.UserControls
{
    internal class KeyValuePair
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public KeyValuePair(string key, string val)
        {
            Key = key;
            Value = val;
        }

        public override string ToString()
        {
            return Key;
        }
    }
}
