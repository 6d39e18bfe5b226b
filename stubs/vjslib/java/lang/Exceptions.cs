// Stand-in for the Visual J# class library (vjslib): the java.lang exception types that src/ throws and catches.
namespace java.lang
{
    public class Throwable : global::System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, global::System.Exception cause) : base(message, cause) { }

        /// <summary>
        /// For an exception built without a message, this returns .NET's default text rather than
        /// null as in Java.
        /// </summary>
        public virtual string getMessage() { return Message; }

        public override string ToString()
        {
            string name = GetType().FullName;
            return Message == null || Message.Length == 0 ? name : name + ": " + Message;
        }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class IllegalArgumentException : Exception
    {
        public IllegalArgumentException(string message) : base(message) { }
    }

    public class IllegalStateException : Exception
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public class UnsupportedOperationException : Exception
    {
        public UnsupportedOperationException(string message) : base(message) { }
    }

    public class NumberFormatException : IllegalArgumentException
    {
        public NumberFormatException() : base(null) { }
        public NumberFormatException(string message) : base(message) { }
    }

    public class InterruptedException : Exception
    {
        public InterruptedException() { }
    }
}
