// A Java class in the JNI stand-in's table: its name, its Java-side replacement if there is one, and the
// member ids and static field values looked up on it.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    sealed class JavaClass
    {
        public JavaClass(string name, Type replacement, JavaClass super)
        {
            Name = name;
            Replacement = replacement;
            Super = super;
        }

        public string Name { get; }

        public Type Replacement { get; }

        public JavaClass Super { get; }

        public IntPtr Handle { get; set; }

        public Dictionary<string, IntPtr> Members { get; } = new Dictionary<string, IntPtr>();

        public Dictionary<string, object> StaticFields { get; } = new Dictionary<string, object>();
    }
}
