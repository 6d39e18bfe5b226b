// Stand-in for the Visual J# class library (vjslib): com.ms.vjsharp.cor, the metadata attributes that the J#
// compiler wrote; they carry no behaviour.
using System;

namespace com.ms.vjsharp.cor
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class JavaFlagsAttribute : Attribute
    {
        public JavaFlagsAttribute(int flags) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class JavaThrownExceptionsAttribute : Attribute
    {
        public JavaThrownExceptionsAttribute(string list) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class JavaInterfaceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class JavaInterfacesAttribute : Attribute
    {
        public JavaInterfacesAttribute(string list) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class InnerAttribute : Attribute { }
}
