// Stand-in for the Visual J# class library (vjslib): java.util.ArrayList, equal element by element like Java's lists.
using System.Collections.Generic;

namespace java.util
{
    public class ArrayList : AbstractCollection, List
    {
        private readonly List<object> items = new List<object>();

        public ArrayList() { }

        public override int size() { return items.Count; }

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException, where Java throws
        /// IndexOutOfBoundsException.
        /// </summary>
        public virtual object get(int index) { return items[index]; }

        public override bool add(object o) { items.Add(o); return true; }

        public override void clear() { items.Clear(); }

        public override Iterator iterator() { return new ListIterator(items); }

        public override bool Equals(object o)
        {
            if (o == this) return true;
            List other = o as List;
            if (other == null || other.size() != size()) return false;
            for (int i = 0; i < items.Count; i++)
            {
                if (!object.Equals(items[i], other.get(i))) return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 1;
            foreach (object o in items)
            {
                hash = 31 * hash + (o == null ? 0 : o.GetHashCode());
            }
            return hash;
        }

        private sealed class ListIterator : Iterator
        {
            private readonly List<object> items;
            private int position = 0;
            private bool canRemove = false;

            public ListIterator(List<object> items) { this.items = items; }

            public bool hasNext() { return position < items.Count; }

            public object next()
            {
                // Java's iterator throws NoSuchElementException here instead.
                if (position >= items.Count) throw new System.InvalidOperationException("no more elements");
                canRemove = true;
                return items[position++];
            }

            public void remove()
            {
                if (!canRemove) throw new java.lang.IllegalStateException("remove");
                items.RemoveAt(--position);
                canRemove = false;
            }
        }
    }


    public static class Arrays
    {
        public static List asList(object[] a)
        {
            // Unlike Java's fixed-size view backed by a, this is a separate list that can grow.
            ArrayList list = new ArrayList();
            foreach (object o in a) list.add(o);
            return list;
        }
    }
}
