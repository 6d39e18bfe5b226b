// Stand-in for the Visual J# class library (vjslib): the java.util collection interfaces that src/ calls.
namespace java.util
{
    public interface Iterator
    {
        bool hasNext();
        object next();
        void remove();
    }

    public interface Collection
    {
        Iterator iterator();
        int size();
        bool isEmpty();
        bool contains(object o);
        bool containsAll(Collection c);
        bool add(object o);
        bool addAll(Collection c);
        bool remove(object o);
        void clear();
        object[] toArray();
        object[] toArray(object[] a);
    }

    public interface List : Collection
    {
        object get(int index);
    }

    public interface Set : Collection
    {
    }

    public interface Map
    {
        object get(object key);
        object put(object key, object value);
        object remove(object key);
        bool containsKey(object key);
        int size();
        bool isEmpty();
        void clear();
        void putAll(Map m);
        Set keySet();
        Collection values();
        Set entrySet();

        /// <summary>
        /// Unlike Java's Map.Entry, this one has no setValue, so entries can only be read.
        /// </summary>
        public interface Entry
        {
            object getKey();
            object getValue();
        }
    }
}
