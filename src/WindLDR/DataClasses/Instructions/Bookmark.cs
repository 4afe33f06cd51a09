/*
 * Places a bookmark on a rung: the constructor marks the element as the BOOKMARK kind, and
 * BookmarkIndex keeps a number from 0 up to and including NumberOfBookmarks.
 */
using System;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions
{
    [Serializable()]
    public class Bookmark : RungElement
    {
        public Bookmark(Point startPosition)
            : base(startPosition)
        {
            coilType = WindLDR.Globals.Enums.EnumInstructionSetElements.BOOKMARK;
        }

        private uint bookmarkIndex;

        public uint BookmarkIndex
        {
            get { return bookmarkIndex; }
            set
            {
                // An index above MAX_BOOKMARKS is stored as 0 rather than rejected.
                if (value <= (uint)Globals.Constants.Constant.NumberOfBookmarks)
                {
                    bookmarkIndex = value;
                }
                else
                {
                    // Because refused values also become 0, a stored 0 cannot tell a real index of
                    // 0 from a rejected one.
                    bookmarkIndex = 0;
                }
            }
        }
    }
}
