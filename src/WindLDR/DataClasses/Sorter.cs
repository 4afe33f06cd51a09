/*
 * Orders integer lists by their second element; shorter lists throw on indexing.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.DataClasses
{
    internal class Sorter : Comparer<List<int>>
    {
        public override int Compare(List<int> x, List<int> y)
        {
            return x[1].CompareTo(y[1]);
        }
    }
}
