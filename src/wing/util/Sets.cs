using System;

namespace com.obrotro.wing.util
{
    public static class Sets
    {
        /// <summary>
        /// Adds every element of source to target.
        /// </summary>
        public static void addAll(java.util.Set target, java.util.Collection source)
        {
            java.util.Iterator it = source.iterator();
            while (it.hasNext())
            {
                target.add(it.next());
            }
        }
    }
}
