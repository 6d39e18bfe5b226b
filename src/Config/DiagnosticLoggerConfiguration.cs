using System;
using com.ms.vjsharp.lang;
using java.lang;
using System.Resources;
namespace com.obrotro.wi.config
{
    /// <summary>
    /// Holds the limits applied to repeated diagnostic log entries, each validated on set.
    /// </summary>
    public class DiagnosticLoggerConfiguration
    {
        private int logLimit;
        private int logInterval;

        public DiagnosticLoggerConfiguration()
        {
            // Defaults: at most 10 repeats of a duplicate log entry within a 60 unit interval.
            logLimit = 10;
            logInterval = 60;
        }

        public virtual int getDuplicateLogInterval()
        {
            return logInterval;
        }

        public virtual void setDuplicateLogInterval(int interval)
        {
            // Zero is an accepted interval; only negative values are rejected.
            if (interval < 0)
                throw new java.lang.IllegalArgumentException("Interval cannot be negative");
            logInterval = interval;
        }

        public virtual int getDuplicateLogLimit()
        {
            return logLimit;
        }

        public virtual void setDuplicateLogLimit(int limit)
        {
            // Unlike the interval, the limit must be at least one, so zero is refused here.
            if (limit <= 0)
                throw new java.lang.IllegalArgumentException("Limit must be greater than zero");
            logLimit = limit;
        }

        /// <summary> Returns a clone of this <tt>DiagnosticLoggerConfiguration</tt> object.
        /// 
        /// </summary>
        /// <returns> A clne of this <tt>DiagnosticLoggerConfiguration</tt> object
        /// </returns>
        /// <seealso cref="java.lang.Object#clone()" />
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary> Returns the value of this <tt>DiagnosticLoggerConfiguration</tt> object encoded
        /// as a <tt>String</tt> in a 'Name: Value' format.
        /// 
        /// This method should normally only be used by a helper class, e.g.
        /// <tt>Configuration</tt>.
        /// 
        /// </summary>
        /// <returns> An encoded <tt>String</tt>
        /// </returns>
        /// <seealso cref="java.lang.Object#toString()" />
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
