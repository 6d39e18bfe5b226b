// Stand-in for the Visual J# class library (vjslib): java.util.HashMap, HashSet and Hashtable over a .NET
// dictionary keyed through Equals/GetHashCode; equal by content, with Java's "{k=v, k=v}" text.
using System.Collections.Generic;

namespace java.util
{
    public class HashMap : Map
    {
        // Java maps take a null key; a .NET dictionary does not, so it stands under this marker.
        private static readonly object NULL_KEY = new object();

        private readonly Dictionary<object, object> entries = new Dictionary<object, object>();

        public HashMap() { }

        public HashMap(Map m) { putAll(m); }

        private static object mask(object key) { return key ?? NULL_KEY; }

        private static object unmask(object key) { return key == NULL_KEY ? null : key; }

        public virtual object get(object key)
        {
            object value;
            return entries.TryGetValue(mask(key), out value) ? value : null;
        }

        public virtual object put(object key, object value)
        {
            object old = get(key);
            entries[mask(key)] = value;
            return old;
        }

        public virtual object remove(object key)
        {
            object old = get(key);
            entries.Remove(mask(key));
            return old;
        }

        public virtual bool containsKey(object key) { return entries.ContainsKey(mask(key)); }

        public virtual int size() { return entries.Count; }

        public virtual bool isEmpty() { return entries.Count == 0; }

        public virtual void clear() { entries.Clear(); }

        public virtual void putAll(Map m)
        {
            for (Iterator it = m.keySet().iterator(); it.hasNext();)
            {
                object key = it.next();
                put(key, m.get(key));
            }
        }

        public virtual Set keySet() { return new View(this, 0); }

        /// <summary>
        /// The values view here is also a Set with set equality; Java's values() is not a Set and
        /// equals only itself.
        /// </summary>
        public virtual Collection values() { return new View(this, 1); }

        public virtual Set entrySet() { return new View(this, 2); }

        public override bool Equals(object o)
        {
            if (o == this) return true;
            Map other = o as Map;
            if (other == null || other.size() != size()) return false;
            foreach (KeyValuePair<object, object> e in entries)
            {
                object key = unmask(e.Key);
                if (!other.containsKey(key) || !object.Equals(e.Value, other.get(key))) return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            foreach (KeyValuePair<object, object> e in entries)
            {
                hash += (e.Key == NULL_KEY ? 0 : e.Key.GetHashCode()) ^ (e.Value == null ? 0 : e.Value.GetHashCode());
            }
            return hash;
        }

        public override string ToString()
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder("{");
            bool first = true;
            foreach (KeyValuePair<object, object> e in entries)
            {
                if (!first) text.Append(", ");
                first = false;
                text.Append(unmask(e.Key) ?? "null").Append('=').Append(e.Value ?? "null");
            }
            return text.Append('}').ToString();
        }

        private sealed class Entry : Map.Entry
        {
            private readonly object key;
            private readonly object value;

            public Entry(object key, object value) { this.key = key; this.value = value; }

            public object getKey() { return key; }

            public object getValue() { return value; }

            public override bool Equals(object o)
            {
                Map.Entry other = o as Map.Entry;
                return other != null && object.Equals(key, other.getKey()) && object.Equals(value, other.getValue());
            }

            public override int GetHashCode()
            {
                return (key == null ? 0 : key.GetHashCode()) ^ (value == null ? 0 : value.GetHashCode());
            }

            public override string ToString() { return (key ?? "null") + "=" + (value ?? "null"); }
        }

        // The keys (0), values (1) or entries (2) of the map, as Java's views: removing through
        // them removes from the map.
        private sealed class View : AbstractCollection, Set
        {
            private readonly HashMap map;
            private readonly int kind;

            public View(HashMap map, int kind) { this.map = map; this.kind = kind; }

            public override int size() { return map.size(); }

            public override bool contains(object o) { return kind == 0 ? map.containsKey(o) : base.contains(o); }

            public override void clear() { map.clear(); }

            public override Iterator iterator() { return new ViewIterator(map, kind); }

            public override bool Equals(object o) { return HashSet.setEquals(this, o); }

            public override int GetHashCode() { return HashSet.setHash(this); }
        }

        private sealed class ViewIterator : Iterator
        {
            private readonly HashMap map;
            private readonly int kind;
            private readonly List<object> keys;
            private int position = 0;
            private bool canRemove = false;

            public ViewIterator(HashMap map, int kind)
            {
                this.map = map;
                this.kind = kind;
                // The keys are copied here, so changes to the map during iteration go unnoticed;
                // Java's fail-fast iterator throws ConcurrentModificationException instead.
                keys = new List<object>(map.entries.Keys);
            }

            public bool hasNext() { return position < keys.Count; }

            public object next()
            {
                // Java's iterator throws NoSuchElementException here instead.
                if (position >= keys.Count) throw new System.InvalidOperationException("no more elements");
                canRemove = true;
                object key = unmask(keys[position++]);
                return kind == 0 ? key : kind == 1 ? map.get(key) : new Entry(key, map.get(key));
            }

            public void remove()
            {
                if (!canRemove) throw new java.lang.IllegalStateException("remove");
                map.remove(unmask(keys[position - 1]));
                canRemove = false;
            }
        }
    }

    /// <summary>
    /// Java's Hashtable throws NullPointerException on a null key or value; this one inherits
    /// HashMap and stores them.
    /// </summary>
    public class Hashtable : HashMap
    {
        public Hashtable() { }
    }

    public class HashSet : AbstractCollection, Set
    {
        private readonly HashMap map = new HashMap();

        public HashSet() { }

        /// <summary>
        /// The capacity is ignored; Java's HashSet throws IllegalArgumentException when it is
        /// negative.
        /// </summary>
        public HashSet(int initialCapacity) { }

        public override int size() { return map.size(); }

        public override bool contains(object o) { return map.containsKey(o); }

        public override bool add(object o)
        {
            if (map.containsKey(o)) return false;
            map.put(o, this);
            return true;
        }

        public override bool remove(object o)
        {
            if (!map.containsKey(o)) return false;
            map.remove(o);
            return true;
        }

        public override void clear() { map.clear(); }

        public override Iterator iterator() { return map.keySet().iterator(); }

        public override bool Equals(object o) { return setEquals(this, o); }

        public override int GetHashCode() { return setHash(this); }

        internal static bool setEquals(Set set, object o)
        {
            if (o == set) return true;
            Set other = o as Set;
            return other != null && other.size() == set.size() && set.containsAll(other);
        }

        internal static int setHash(Set set)
        {
            int hash = 0;
            for (Iterator it = set.iterator(); it.hasNext();)
            {
                object e = it.next();
                hash += e == null ? 0 : e.GetHashCode();
            }
            return hash;
        }
    }
}
