// Stands in for the SuperGrid control (commercial grid library): the collection base of rows and cells.
using System;
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar.SuperGrid.Primitives
{
    /// <summary>
    /// A list that tells its owner when items come and go.
    /// </summary>
    public class CustomCollection<T> : Collection<T>
    {
        /// <summary>
        /// Raised after items are added, removed or replaced.
        /// </summary>
        internal event EventHandler Changed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnInserted(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnInserted(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Lets a derived collection set the owner of a new item.
        /// </summary>
        protected virtual void OnInserted(T item)
        {
        }
    }
}
