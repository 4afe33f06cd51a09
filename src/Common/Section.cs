using System;

namespace Common
{
    /// <summary>
    /// One browsing section of a device's address range: its number and its first and last address.
    /// </summary>
    public class Section
    {
        public int Index { get; set; }
        public UInt64 Min { get; set; }
        public UInt64 Max { get; set; }

        public Section(int index, UInt64 min, UInt64 max)
        {
            this.Index = index;
            this.Min = min;
            this.Max = max;
        }

        public override string ToString()
        {
            return string.Format("{0}-{1}", Min, Max);
        }
    }

    /// <summary>
    /// A named XML node.
    /// </summary>
    public class XMLNode
    {
        public string Name { get; set; }
        public string Key { get; set; }
    }
}
