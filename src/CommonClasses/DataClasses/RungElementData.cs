/*
 * Keeps a line string and a growing list of S1 settings, each stored as an untyped array of kind,
 * size and optional delimiter, in that order.
 */
using System.Collections.Generic;

namespace CommonClasses.DataClasses
{
    public class RungElementData
    {
        public string LineStr { get; set; }

        public List<object[]> s1SettingList { get; set; }
        public RungElementData()
        {
            s1SettingList = new List<object[]>();
        }

        public void addS1Setting(string kind, int size, byte? delimiter)
        {
            s1SettingList.Add(new object[] { kind, size, delimiter });
        }

    }
}
