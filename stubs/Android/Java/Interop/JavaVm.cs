// Stand-in for the Java VM behind JNI: a plain in-process table of Java objects, classes, and method and field
// ids, indexed by handle. A class whose Java-side replacement is in this assembly (a JavaInstance subclass that
// carries [Register] with the Java class name) has its members looked up on that replacement, by the name
// with its first letter raised or by [Register], and calls are handed to it; a member it does not declare is
// missing, as on Java. Any other class keeps its field values in the table, and its methods return the default
// of their return type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Lang;

namespace Java.Interop
{
    /// <summary>
    /// Keeps every string, array, object, class and member id in one table under one lock, each
    /// under a handle taken from a rising counter by Add. ClassByName makes each class once, on
    /// first request, and finds its replacement and its superclass the same way. GetMember looks a
    /// member up once per class, keyed by static flag, name and signature, and returns the same id
    /// on later calls. Call, Construct, GetField and SetField decode arguments from that signature,
    /// then either run the replacement's member by reflection or read and write the table's field
    /// store. A Java object made by Allocate gets no constructor run until Construct is called with
    /// its handle. Attach, Bind and Release link a managed peer to its Java object, and GetPeer
    /// returns that peer or builds one from the handle.
    /// </summary>
    public static unsafe class JavaVm
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> table = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
        static Dictionary<string, Type> replacements;
        static ILookup<string, Type> peerTypes;
        static int scannedAssemblies;
        static long lastHandle = 0x1000;

        sealed class JavaMember
        {
            public JavaClass Class;
            public string Name;
            public string Signature;
            public bool IsStatic;
            public MemberInfo Target;

            public char Kind
            {
                get { return Signature[Signature.IndexOf(')') + 1]; }
            }
        }

        static IntPtr Add(object value)
        {
            lock (gate)
            {
                var handle = (IntPtr)(++lastHandle);
                table[handle] = value;
                return handle;
            }
        }

        static object Lookup(IntPtr handle)
        {
            lock (gate)
                return table.TryGetValue(handle, out var value) ? value : null;
        }

        /// <summary>
        /// The Java-side value behind a handle: a string, an array, a replacement object, or for an object of
        /// any other class the managed object that stands for it.
        /// </summary>
        public static object Resolve(IntPtr handle)
        {
            var value = Lookup(handle);
            if (value is JavaInstance instance && instance.GetType() == typeof(JavaInstance) && instance.Peer != null)
                return instance.Peer;
            return value;
        }

        internal static IntPtr ToHandle(object value)
        {
            switch (value)
            {
                case null:
                    return IntPtr.Zero;
                case IJavaObject peer:
                    return peer.Handle;
                case JavaInstance instance:
                    lock (gate)
                    {
                        if (instance.Handle == IntPtr.Zero)
                        {
                            instance.Class ??= ClassByName(instance.GetType().GetCustomAttribute<RegisterAttribute>().Name);
                            instance.Handle = Add(instance);
                        }
                        return instance.Handle;
                    }
                case JavaClass javaClass:
                    return javaClass.Handle;
                default:
                    return Add(value);
            }
        }

        public static IntPtr FindClass(string name)
        {
            return ClassByName(name).Handle;
        }

        /// <summary>
        /// The Java class of a managed type: the one its nearest [Register] names, or else one named after the type.
        /// </summary>
        public static IntPtr ClassOf(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var register = t.GetCustomAttribute<RegisterAttribute>(false);
                if (register != null)
                    return FindClass(register.Name);
            }
            return FindClass((type.Namespace ?? "").ToLowerInvariant().Replace('.', '/') + "/" + type.Name);
        }

        static JavaClass ClassByName(string name)
        {
            lock (gate)
            {
                if (classes.TryGetValue(name, out var found))
                    return found;
                replacements ??= typeof(JavaVm).Assembly.GetTypes()
                    .Where(t => typeof(JavaInstance).IsAssignableFrom(t) && t.GetCustomAttribute<RegisterAttribute>(false) != null)
                    .ToDictionary(t => t.GetCustomAttribute<RegisterAttribute>(false).Name);
                replacements.TryGetValue(name, out var replacement);
                var super = replacement?.BaseType.GetCustomAttribute<RegisterAttribute>(false);
                var javaClass = new JavaClass(name, replacement, super == null ? null : ClassByName(super.Name));
                javaClass.Handle = Add(javaClass);
                classes[name] = javaClass;
                return javaClass;
            }
        }

        public static IntPtr GetMember(IntPtr classHandle, string name, string signature, bool isStatic, bool isField)
        {
            var javaClass = (JavaClass)Lookup(classHandle);
            var key = (isStatic ? "static " : "") + name + signature;
            lock (gate)
            {
                if (javaClass.Members.TryGetValue(key, out var id))
                    return id;
            }
            var member = new JavaMember { Class = javaClass, Name = name, Signature = signature, IsStatic = isStatic };
            // A class with no replacement looks up nothing here, so any name and signature gets an
            // id. Real JNI fails the lookup with NoSuchMethodError or NoSuchFieldError when the
            // class lacks the member; this stub does that only for replacement classes, in Find.
            if (javaClass.Replacement != null)
                member.Target = Find(javaClass, name, signature, isStatic, isField);
            lock (gate)
            {
                var id = Add(member);
                javaClass.Members[key] = id;
                return id;
            }
        }

        static MemberInfo Find(JavaClass javaClass, string name, string signature, bool isStatic, bool isField)
        {
            var type = javaClass.Replacement;
            var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            MemberInfo found = isField
                ? type.GetFields(flags).FirstOrDefault(f => Names(f, name))
                : (name == "<init>" ? type.GetConstructors() : type.GetMethods(flags).Where(m => Names(m, name)).Cast<MethodBase>())
                    .FirstOrDefault(m => Fits(m, ParameterKinds(signature)));
            if (found != null)
                return found;
            var missing = javaClass.Name + "." + name + " " + signature;
            throw isField ? new NoSuchFieldError(missing) : new NoSuchMethodError(missing);
        }

        static bool Names(MemberInfo member, string javaName)
        {
            return member.GetCustomAttribute<RegisterAttribute>()?.Name == javaName
                || member.Name == char.ToUpperInvariant(javaName[0]) + javaName.Substring(1);
        }

        static bool Fits(MethodBase method, string kinds)
        {
            var parameters = method.GetParameters();
            return parameters.Length == kinds.Length && parameters.Select((p, i) => KindOf(p.ParameterType) == kinds[i]).All(x => x);
        }

        static char KindOf(Type type)
        {
            return type == typeof(bool) ? 'Z' : type == typeof(int) ? 'I' : type == typeof(long) ? 'J' : 'L';
        }

        /// <summary>
        /// One letter per parameter of a JNI signature: Z, I or J, and L for any object or array.
        /// </summary>
        static string ParameterKinds(string signature)
        {
            var kinds = "";
            for (int i = 1; signature[i] != ')'; i++)
            {
                bool array = false;
                while (signature[i] == '[')
                {
                    array = true;
                    i++;
                }
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                kinds += array || signature[i] == ';' ? 'L' : signature[i];
            }
            return kinds;
        }

        static object[] ReadArguments(string signature, long* args)
        {
            var kinds = ParameterKinds(signature);
            var values = new object[kinds.Length];
            for (int i = 0; i < kinds.Length; i++)
                values[i] = kinds[i] switch
                {
                    'Z' => args[i] != 0,
                    'I' => (int)args[i],
                    'J' => args[i],
                    _ => Resolve((IntPtr)args[i])
                };
            return values;
        }

        static object Default(char kind)
        {
            return kind switch
            {
                'Z' => false,
                'I' => 0,
                'J' => 0L,
                _ => null
            };
        }

        static object Invoke(MethodBase method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Calls a method on the object behind target (ignored for a static method). The result comes back as
        /// JNI gives it: a bool, int or long, a handle for an object, null for void.
        /// </summary>
        public static object Call(IntPtr target, IntPtr methodId, long* args)
        {
            var member = (JavaMember)Lookup(methodId);
            var result = member.Target is MethodInfo method
                ? Invoke(method, member.IsStatic ? null : Lookup(target), ReadArguments(member.Signature, args))
                : Default(member.Kind);
            return member.Kind switch
            {
                'V' => null,
                'Z' or 'I' or 'J' => result,
                _ => ToHandle(result)
            };
        }

        public static IntPtr Allocate(IntPtr classHandle)
        {
            var javaClass = (JavaClass)Lookup(classHandle);
            var instance = javaClass.Replacement == null ? new JavaInstance() : (JavaInstance)RuntimeHelpers.GetUninitializedObject(javaClass.Replacement);
            instance.Class = javaClass;
            return ToHandle(instance);
        }

        public static void Construct(IntPtr handle, IntPtr constructorId, long* args)
        {
            var member = (JavaMember)Lookup(constructorId);
            if (member.Target is ConstructorInfo constructor)
                Invoke(constructor, Lookup(handle), ReadArguments(member.Signature, args));
        }

        public static void Construct(IntPtr handle, string signature, long* args)
        {
            Construct(handle, GetMember(((JavaInstance)Lookup(handle)).Class.Handle, "<init>", signature, false, false), args);
        }

        /// <summary>
        /// Reads a field: a bool, int or long, or the Java-side value of an object (see Resolve).
        /// </summary>
        public static object GetField(IntPtr target, IntPtr fieldId)
        {
            var member = (JavaMember)Lookup(fieldId);
            if (member.Target is FieldInfo field)
                return field.GetValue(member.IsStatic ? null : Lookup(target));
            lock (gate)
                return Store(member, target).TryGetValue(member.Name, out var value) ? value : Default(member.Signature[0]);
        }

        public static void SetField(IntPtr target, IntPtr fieldId, object value)
        {
            var member = (JavaMember)Lookup(fieldId);
            if (member.Target is FieldInfo field)
                field.SetValue(member.IsStatic ? null : Lookup(target), value);
            else
                lock (gate)
                    Store(member, target)[member.Name] = value;
        }

        static Dictionary<string, object> Store(JavaMember member, IntPtr target)
        {
            return member.IsStatic ? member.Class.StaticFields : ((JavaInstance)Lookup(target)).Fields;
        }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var value = (string)Lookup(handle);
            Forget(handle, transfer);
            return value;
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            if (!(Lookup(handle) is Array source))
                return null;
            var array = Array.CreateInstance(elementType, source.Length);
            for (int i = 0; i < array.Length; i++)
            {
                var element = source.GetValue(i);
                array.SetValue(element is string ? element : GetPeer(ToHandle(element), elementType), i);
            }
            Forget(handle, transfer);
            return array;
        }

        public static void CopyArray(Array source, Array destination)
        {
            if (source != null && destination != null)
                Array.Copy(source, destination, System.Math.Min(source.Length, destination.Length));
        }

        public static IntPtr NewArray(Array array)
        {
            return array == null ? IntPtr.Zero : Add(array.Clone());
        }

        static void Forget(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef(handle);
        }

        /// <summary>
        /// Strings and arrays are made for one call and dropped with their reference; objects and classes stay.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle)
        {
            lock (gate)
            {
                if (table.TryGetValue(handle, out var value) && (value is string || value is Array))
                    table.Remove(handle);
            }
        }

        /// <summary>
        /// Gives a managed object made by managed code (not by Java) its Java object, and returns the handle.
        /// </summary>
        public static IntPtr Attach(IJavaObject peer)
        {
            var javaClass = (JavaClass)Lookup(ClassOf(peer.GetType()));
            var replacement = javaClass.Replacement;
            var instance = replacement != null && !replacement.IsAbstract && replacement.GetConstructor(Type.EmptyTypes) != null
                ? (JavaInstance)Activator.CreateInstance(replacement)
                : new JavaInstance();
            instance.Class = javaClass;
            instance.Peer = peer;
            return ToHandle(instance);
        }

        public static void Bind(IntPtr handle, IJavaObject peer)
        {
            if (Lookup(handle) is JavaInstance instance)
                instance.Peer = peer;
        }

        public static void Release(IntPtr handle, IJavaObject peer)
        {
            if (Lookup(handle) is JavaInstance instance && instance.Peer == peer)
                instance.Peer = null;
        }

        /// <summary>
        /// The managed object for a handle: the one bound to it, or a new one of the managed type registered for
        /// its Java class (or a superclass), made through its (IntPtr, JniHandleOwnership) constructor.
        /// </summary>
        public static IJavaObject GetPeer(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var instance = (JavaInstance)Lookup(handle);
            if (type.IsInstanceOfType(instance.Peer))
                return instance.Peer;
            var peerType = PeerType(instance.Class, type);
            return (IJavaObject)Activator.CreateInstance(peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }

        static Type PeerType(JavaClass javaClass, Type wanted)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            lock (gate)
            {
                if (peerTypes == null || scannedAssemblies != assemblies.Length)
                {
                    var stubs = typeof(JavaVm).Assembly;
                    peerTypes = assemblies
                        .Where(a => a == stubs || a.GetReferencedAssemblies().Any(n => n.Name == stubs.GetName().Name))
                        .SelectMany(a => a.GetTypes())
                        .Where(t => t.IsClass && typeof(IJavaObject).IsAssignableFrom(t) && t.GetCustomAttribute<RegisterAttribute>(false) != null)
                        .ToLookup(t => t.GetCustomAttribute<RegisterAttribute>(false).Name);
                    scannedAssemblies = assemblies.Length;
                }
            }
            for (var c = javaClass; c != null; c = c.Super)
            {
                var found = peerTypes[c.Name].FirstOrDefault(wanted.IsAssignableFrom);
                if (found != null)
                    return Concrete(found);
            }
            return Concrete(wanted);
        }

        static Type Concrete(Type type)
        {
            if (!type.IsAbstract)
                return type;
            return type.Assembly.GetType(type.FullName + "Invoker") ?? throw new InvalidCastException("No concrete peer for " + type.FullName);
        }

        /// <summary>
        /// The Java toString() of a replacement object, or null for any other handle.
        /// </summary>
        public static string JavaToString(IntPtr handle)
        {
            return Lookup(handle) is JavaInstance instance && instance.GetType() != typeof(JavaInstance) ? instance.ToString() : null;
        }
    }
}
