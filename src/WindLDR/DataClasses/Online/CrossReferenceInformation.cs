/*
 * Keeps a list of cross-reference entries and derives new filtered or deduplicated lists from it.
 * Each result is wrapped in a fresh instance through the private list-copying constructor, so the
 * source list stays unchanged. Sorting by symbol, rung and position is the one operation that
 * changes this list in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.Online {
    public class CrossReferenceInformation : List<ICrossReferenceData>, ICrossReferenceInformation {

        /// <summary>
        /// Tag name used by the SearchByTagName predicate; SearchTagName sets it just before
        /// filtering, because the predicate has no other way to receive it.
        /// </summary>
        private string searchString = String.Empty;

        private CrossReferenceInformation(List<ICrossReferenceData> xRefInfo)
            : base(xRefInfo) {
        }

        public CrossReferenceInformation() {
        }

        #region ICrossReferenceInformation Members

        public ICrossReferenceInformation GetUncommentedCrossReference() {
            return new CrossReferenceInformation(FindAll(IsUncommentedData));
        }

        public ICrossReferenceInformation GetDistinctTagNames() {
            // Distinct with the tag-name comparer keeps the first entry seen for each tag name, in
            // the original order.
            return new CrossReferenceInformation(this.Distinct(new CrossReferenceDataAtTagNameComparer()).ToList());
        }

        public ICrossReferenceInformation SearchTagName(string tagName) {
            searchString = tagName;
            return new CrossReferenceInformation(FindAll(SearchByTagName));
        }

        public void SortBySymbolName() {
            Sort(CompareBySymbolName);
        }

        #endregion

        #region Private Methods
        private bool IsUncommentedData(ICrossReferenceData data) {
            return data.Commented.Equals("-");
        }
        private bool SearchByTagName(ICrossReferenceData data) {
            return data.TagName.Equals(searchString);
        }

        /// <summary>
        /// Compares by symbol name, then rung index, then Y, then X; for example two entries with
        /// symbol "A" in rung 2 at (5,1) and (3,1) tie on Y, so (3,1) comes first.
        /// </summary>
        private int CompareBySymbolName(ICrossReferenceData data1, ICrossReferenceData data2) {
            if (data1.SymbolName.Equals(data2.SymbolName)) {
                if(data1.RungIndex.Equals(data2.RungIndex)) {
                    Point point1 = data1.Point;
                    Point point2 = data2.Point;
                    if(point1.Y.CompareTo(point2.Y).Equals(0)) {
                        return point1.X.CompareTo(point2.X);
                    }
                    return point1.Y.CompareTo(point2.Y);
                }
                return data1.RungIndex.CompareTo(data2.RungIndex);
            }

            return data1.SymbolName.CompareTo(data2.SymbolName);
        }
        #endregion

        #region Nested Classes
        /// <summary>
        /// Treats entries as equal when their tag names match, hashing the tag name so equal
        /// entries share a hash.
        /// </summary>
        internal class CrossReferenceDataAtTagNameComparer : IEqualityComparer<ICrossReferenceData> {
            public bool Equals(ICrossReferenceData cmpData1, ICrossReferenceData cmpData2) {
                if (cmpData1.TagName == cmpData2.TagName)
                    return true; 
                
                return false;
            }

            public int GetHashCode(ICrossReferenceData crossRefData) {
                return crossRefData.TagName.GetHashCode();
            }
        }
        #endregion
    }
}
