// A Java object in the JNI stand-in's table. A Java-side replacement derives from it and keeps its state in
// its own members; an object of any other class is a plain JavaInstance, which keeps its fields by name.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Interop
{
    public class JavaInstance
    {
        Dictionary<string, object> fields;

        internal IntPtr Handle { get; set; }

        internal JavaClass Class { get; set; }

        /// <summary>
        /// The managed object that stands for this Java object, once one has been made or bound.
        /// </summary>
        internal IJavaObject Peer { get; set; }

        internal Dictionary<string, object> Fields
        {
            get { return fields ??= new Dictionary<string, object>(); }
        }
    }
}
