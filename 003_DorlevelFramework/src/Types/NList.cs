/*
 * A generic list that wraps an inner List<T> and raises CollectionModified after each Add, Insert,
 * Remove, RemoveAt and Clear, through either the generic or the non-generic IList members. The
 * handler receives the affected item and a ModificationType; for Clear the item is default(T).
 * Reads, searches and copies go straight to the inner list, and assigning through either indexer
 * changes an element without raising the event.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Dorlevel.Framework.Utils.Extensions;
using System.ComponentModel;

namespace Dorlevel.Framework.Types
{
    public class NList<T> : IList<T>, IList where T : new()
    {
        public enum ModificationType { Added, Inserted, Removed, Cleared }
        public delegate void CollectionModifiedHandler(T item, ModificationType mType);
        public event CollectionModifiedHandler CollectionModified;

        /// <summary>
        /// Subclasses that change fList directly bypass CollectionModified, so changes meant to be
        /// observed should go through the virtual members.
        /// </summary>
        protected List<T> fList = new List<T>();

        #region IList<T> Members

        public virtual int IndexOf(T item)
        {
            return fList.IndexOf(item);
        }

        public virtual void Insert(int index, T item)
        {
            fList.Insert(index, item);

            // The event fires after the inner list has changed, so a handler already sees the new
            // contents; with no handler attached, nothing is called.
            if (CollectionModified.Assigned()) CollectionModified(item, ModificationType.Inserted);
        }

        public virtual void RemoveAt(int index)
        {
            // The item is read before removal so the event can report it; an index out of range
            // throws here, before anything changes.
            T item = fList[index];
            fList.RemoveAt(index);

            if (CollectionModified.Assigned()) CollectionModified(item, ModificationType.Removed);
        }

        public virtual T this[int index]
        {
            get
            {
                return fList[index];
            }
            set
            {
                // Replacing an element raises no event, so listeners are not told about it.
                fList[index] = value;
            }
        }

        #endregion

        #region ICollection<T> Members

        public virtual void Add(T item)
        {
            fList.Add(item);

            if (CollectionModified.Assigned()) CollectionModified(item, ModificationType.Added);
        }

        public virtual void Clear()
        {
            fList.Clear();

            // Cleared reports default(T) instead of the removed items, so a handler cannot tell
            // from the event what was in the list.
            if (CollectionModified.Assigned()) CollectionModified(default(T), ModificationType.Cleared);
        }

        public virtual bool Contains(T item)
        {
            return fList.Contains(item);
        }

        public virtual void CopyTo(T[] array, int arrayIndex)
        {
            fList.CopyTo(array, arrayIndex);
        }

        [Browsable(false)]
        public virtual int Count
        {
            get
            {
                return fList.Count;
            }
        }

        [Browsable(false)]
        public virtual bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public virtual bool Remove(T item)
        {
            // Nothing is raised when the item is not found, and only the first equal item is
            // removed.
            if (!fList.Remove(item)) return false;

            if (CollectionModified.Assigned()) CollectionModified(item, ModificationType.Removed);

            return true;
        }


        #endregion

        #region IEnumerable<T> Members

        public virtual IEnumerator<T> GetEnumerator()
        {
            return fList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return fList.GetEnumerator();
        }

        #endregion

        #region IList Members

        public virtual int Add(object value)
        {
            // The cast throws for a value that is not a T, before the list changes.
            this.fList.Add((T)value);

            if (CollectionModified.Assigned()) CollectionModified((T)value, ModificationType.Added);

            // Returns the new item's position, which is the last index: adding to a list of 3
            // items returns 3.
            return fList.Count - 1;
        }

        public virtual bool Contains(object value)
        {
            return fList.Contains((T)value);
        }

        public virtual int IndexOf(object value)
        {
            return fList.IndexOf((T)value);
        }

        public virtual void Insert(int index, object value)
        {
            fList.Insert(index, (T)value);

            if (CollectionModified.Assigned()) CollectionModified((T)value, ModificationType.Inserted);
        }

        [Browsable(false)]
        public virtual bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        public virtual void Remove(object value)
        {
            // Delegates to the typed Remove, so the event is raised once, and only when an item
            // was removed.
            Remove((T)value);
        }

        /// <summary>
        /// Goes through List&lt;T&gt;'s non-generic indexer, which checks the type of an assigned
        /// value and raises no event.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return ((IList)fList)[index];
            }
            set
            {
                ((IList)fList)[index] = value;
            }
        }

        #endregion

        #region ICollection Members

        public virtual void CopyTo(Array array, int index)
        {
            ((ICollection)fList).CopyTo(array, index);
        }

        [Browsable(false)]
        public virtual bool IsSynchronized
        {
            get
            {
                // Reports the inner list's own values, so IsSynchronized is false and SyncRoot is
                // the inner list's lock object; none of the members here lock on it.
                return ((ICollection)fList).IsSynchronized;
            }
        }

        [Browsable(false)]
        public virtual object SyncRoot
        {
            get
            {
                return ((ICollection)fList).SyncRoot;
            }
        }
        #endregion

    }

}
