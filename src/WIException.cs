using System;

namespace com.obrotro.wi
{

    /// <summary>
    /// Holds a message key instead of display text; the key also goes to the base message.
    /// </summary>
    public class WIException : java.lang.Exception
    {
        object[] arguments;
        string messageKey;

        public WIException(string messageKey) : base(messageKey)
        {
            this.messageKey = messageKey;
            // An empty array means callers never get null from the one-argument form.
            arguments = new object[0];
        }

        public WIException(string messageKey, object[] args) : base(messageKey)
        {
            this.messageKey = messageKey;
            // Keeps the caller's array as it is, which may be null.
            arguments = args;
        }

        /// <summary> This is the key to the properties file that is in the UTF-8 encoding
        ///
        /// </summary>
        /// <returns> The String version of the property's KEY.
        /// </returns>
        public virtual System.String getMessageKey()
        {
            return messageKey;
        }

        /// <summary> The arguments that go into the message at the replacement tokens "{arg?}"
        ///
        /// </summary>
        /// <returns> Object[] with the arguments that are replaced into the message.
        /// </returns>
        public virtual System.Object[] getMessageArguments()
        {
            return arguments;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public new object MemberwiseClone()
        {
            // Calls the Java clone check first, which can throw CloneNotSupportedException before
            // the shallow copy is made.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
