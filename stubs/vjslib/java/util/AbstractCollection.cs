// Stand-in for the Visual J# class library (vjslib): the shared part of the java.util collections
// (membership, bulk calls, toArray, Java's "[a, b]" text).
namespace java.util
{
    public abstract class AbstractCollection : Collection
    {
        public abstract Iterator iterator();
        public abstract int size();

        public virtual bool isEmpty() { return size() == 0; }

        public virtual bool contains(object o)
        {
            for (Iterator it = iterator(); it.hasNext();)
            {
                if (object.Equals(o, it.next())) return true;
            }
            return false;
        }

        public virtual bool containsAll(Collection c)
        {
            for (Iterator it = c.iterator(); it.hasNext();)
            {
                if (!contains(it.next())) return false;
            }
            return true;
        }

        /// <summary>
        /// Java's AbstractCollection throws this exception without a message; here the message is
        /// "add".
        /// </summary>
        public virtual bool add(object o) { throw new java.lang.UnsupportedOperationException("add"); }

        public virtual bool addAll(Collection c)
        {
            bool changed = false;
            for (Iterator it = c.iterator(); it.hasNext();)
            {
                changed |= add(it.next());
            }
            return changed;
        }

        public virtual bool remove(object o)
        {
            for (Iterator it = iterator(); it.hasNext();)
            {
                if (object.Equals(o, it.next()))
                {
                    it.remove();
                    return true;
                }
            }
            return false;
        }

        public virtual void clear()
        {
            for (Iterator it = iterator(); it.hasNext();)
            {
                it.next();
                it.remove();
            }
        }

        public virtual object[] toArray() { return toArray(new object[0]); }

        // Like Java: the result has the element type of a; a itself is used when it is large enough.
        public virtual object[] toArray(object[] a)
        {
            int n = size();
            object[] result = a.Length >= n ? a : (object[]) System.Array.CreateInstance(a.GetType().GetElementType(), n);
            int i = 0;
            for (Iterator it = iterator(); it.hasNext();)
            {
                // An element that does not fit the element type of a throws .NET's
                // ArrayTypeMismatchException, where Java throws ArrayStoreException.
                result[i++] = it.next();
            }
            if (result.Length > n) result[n] = null;
            return result;
        }

        public override string ToString()
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder("[");
            for (Iterator it = iterator(); it.hasNext();)
            {
                object o = it.next();
                text.Append(o == this ? "(this Collection)" : o == null ? "null" : o.ToString());
                if (it.hasNext()) text.Append(", ");
            }
            return text.Append(']').ToString();
        }
    }
}
