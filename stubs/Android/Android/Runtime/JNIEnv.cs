// Stand-in for Xamarin.Android's JNIEnv: the JNI calls the bindings make, each handed to the table in
// Java.Interop.JavaVm. A non-virtual call runs the same method as a virtual one.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = JavaVm.FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JavaVm.GetMember(kls, name, signature, false, false);

        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => JavaVm.GetMember(kls, name, signature, true, false);

        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => JavaVm.GetMember(kls, name, signature, false, true);

        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => JavaVm.GetMember(kls, name, signature, true, true);

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => CallBooleanMethod(jobject, jmethod, null);

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)JavaVm.Call(jobject, jmethod, (long*)parms);

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => CallIntMethod(jobject, jmethod, null);

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int)JavaVm.Call(jobject, jmethod, (long*)parms);

        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => (long)JavaVm.Call(jobject, jmethod, null);

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => (IntPtr)JavaVm.Call(jobject, jmethod, null);

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => CallVoidMethod(jobject, jmethod, null);

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVm.Call(jobject, jmethod, (long*)parms);

        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualBooleanMethod(jobject, jclass, jmethod, null);

        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallBooleanMethod(jobject, jmethod, parms);

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualIntMethod(jobject, jclass, jmethod, null);

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallIntMethod(jobject, jmethod, parms);

        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallLongMethod(jobject, jmethod);

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallObjectMethod(jobject, jmethod);

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualVoidMethod(jobject, jclass, jmethod, null);

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallVoidMethod(jobject, jmethod, parms);

        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod) => CallIntMethod(jclass, jmethod);

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => CallStaticObjectMethod(jclass, jmethod, null);

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr)JavaVm.Call(jclass, jmethod, (long*)parms);

        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) => (bool)JavaVm.GetField(jobject, jfieldID);

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => JavaVm.ToHandle(JavaVm.GetField(jobject, jfieldID));

        public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID) => (int)JavaVm.GetField(jclass, jfieldID);

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => GetObjectField(jclass, jfieldID);

        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr value) => JavaVm.SetField(jobject, jfieldID, JavaVm.Resolve(value));

        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool value) => JavaVm.SetField(jobject, jfieldID, value);

        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int value) => JavaVm.SetField(jclass, jfieldID, value);

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId) => StartCreateInstance(jclass, constructorId, null);

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => JavaVm.Allocate(jclass);

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature) => StartCreateInstance(type, jniCtorSignature, null);

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) => JavaVm.Allocate(JavaVm.ClassOf(type));

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId) => FinishCreateInstance(instance, jclass, constructorId, null);

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
            JavaVm.Construct(instance, constructorId, (long*)constructorParameters);

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature) => FinishCreateInstance(instance, jniCtorSignature, null);

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) =>
            JavaVm.Construct(instance, jniCtorSignature, (long*)constructorParameters);

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JavaVm.ToHandle(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => JavaVm.GetString(value, transfer);

        public static IntPtr NewArray(string[] array) => JavaVm.NewArray(array);

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => JavaVm.GetArray(array_ptr, transfer, element_type);

        public static void CopyArray(IntPtr src, string[] dest) => JavaVm.CopyArray((Array)JavaVm.Resolve(src), dest);

        public static void CopyArray(string[] src, IntPtr dest) => JavaVm.CopyArray(src, (Array)JavaVm.Resolve(dest));

        public static void DeleteLocalRef(IntPtr jobject) => JavaVm.DeleteLocalRef(jobject);

        /// <summary>
        /// Xamarin.Android returns a new local reference to the object here; this stub returns the
        /// object's own handle.
        /// </summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
    }
}
