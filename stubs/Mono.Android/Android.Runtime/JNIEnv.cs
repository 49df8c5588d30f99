// Stand-in for Mono.Android's JNIEnv: the JNI calls that the binding makes, carried out on the
// Java-side objects of the JNI stand-in (JavaSide). Only the members that the binding calls.
using System;
using System.Linq;

namespace Android.Runtime
{
	public static class JNIEnv
	{
		public static IntPtr FindClass (string classname)
		{
			return JavaSide.ClassHandle (JavaSide.FindClass (classname));
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return JavaSide.ClassHandle (JavaSide.ClassOfObject (jobject));
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return JavaSide.ClassOfObject (jobject).Name.Replace ('/', '.');
		}

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
		{
			return JavaSide.IsInstanceOf (jobject, JavaSide.ClassOf (jclass));
		}

		public static string GetJniName (Type type)
		{
			return JavaSide.JniName (type);
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return JavaSide.MemberId (kls, name, signature);
		}

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature)
		{
			return JavaSide.MemberId (jclass, name, signature);
		}

		public static IntPtr GetFieldID (IntPtr jclass, string name, string signature)
		{
			return JavaSide.MemberId (jclass, name, signature);
		}

		// Creation: the object is allocated first, bound to its managed peer, then constructed.

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			return JavaSide.Allocate (JavaSide.ClassOf (jclass), null);
		}

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return JavaSide.Allocate (new JavaSide.JavaClass { Name = JavaSide.JniName (type), Type = JavaSide.JavaTypeOf (type), Managed = type }, type);
		}

		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
		{
			var cls = JavaSide.FindClass (jniClassName);
			return JavaSide.Allocate (cls, cls.Managed);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			var ctor = JavaSide.MemberOf (constructorId);
			JavaSide.Construct (instance, ctor.Class, ctor.Signature, constructorParameters);
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			var target = JavaSide.Resolve (instance);
			JavaSide.Construct (instance, new JavaSide.JavaClass { Type = target.GetType () }, jniCtorSignature, constructorParameters);
		}

		// Calls

		static object Call (IntPtr jobject, IntPtr jmethod, JValue[] parms, IntPtr nonvirtual)
		{
			var m = JavaSide.MemberOf (jmethod);
			var cls = nonvirtual == IntPtr.Zero ? null : JavaSide.ClassOf (nonvirtual);
			return JavaSide.Dispatch (JavaSide.EntryOf (jobject), m.Name, m.Signature, JavaSide.ToJava (m.Signature, parms), cls);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			Call (jobject, jmethod, parms, IntPtr.Zero);
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return (int) Call (jobject, jmethod, parms, IntPtr.Zero);
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return (bool) Call (jobject, jmethod, parms, IntPtr.Zero);
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return JavaSide.HandleOf (Call (jobject, jmethod, parms, IntPtr.Zero));
		}

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			Call (jobject, jmethod, parms, jclass);
		}

		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return (int) Call (jobject, jmethod, parms, jclass);
		}

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return (bool) Call (jobject, jmethod, parms, jclass);
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return JavaSide.HandleOf (Call (jobject, jmethod, parms, jclass));
		}

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			var m = JavaSide.MemberOf (jmethod);
			JavaSide.CallStatic (JavaSide.ClassOf (jclass), m.Name, m.Signature, JavaSide.ToJava (m.Signature, parms));
		}

		// Fields

		static System.Reflection.FieldInfo Field (IntPtr jobject, IntPtr jfieldID)
		{
			var f = JavaSide.MemberOf (jfieldID);
			return JavaSide.Resolve (jobject).GetType ().GetField (f.Name);
		}

		public static int GetIntField (IntPtr jobject, IntPtr jfieldID)
		{
			return (int) Field (jobject, jfieldID).GetValue (JavaSide.Resolve (jobject));
		}

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID)
		{
			return JavaSide.HandleOf (Field (jobject, jfieldID).GetValue (JavaSide.Resolve (jobject)));
		}

		public static void SetField (IntPtr jobject, IntPtr jfieldID, int val)
		{
			Field (jobject, jfieldID).SetValue (JavaSide.Resolve (jobject), val);
		}

		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val)
		{
			var field = Field (jobject, jfieldID);
			var value = JavaSide.Resolve (val);
			if (value != null && !field.FieldType.IsInstanceOfType (value))
				value = JavaSide.PeerOf (value);
			field.SetValue (JavaSide.Resolve (jobject), value);
		}

		// Arrays and references

		public static IntPtr NewArray (int[] array)
		{
			return array == null ? IntPtr.Zero : JavaSide.HandleOf ((int[]) array.Clone ());
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var source = (Array) JavaSide.Resolve (array_ptr);
			return source == null ? null : (Array) source.Clone ();
		}

		public static void CopyArray (int[] src, IntPtr dest)
		{
			src.CopyTo ((int[]) JavaSide.Resolve (dest), 0);
		}

		public static void CopyArray (IntPtr src, int[] dest)
		{
			((int[]) JavaSide.Resolve (src)).CopyTo (dest, 0);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			// Gives the object's own handle rather than a new local reference, as Android's JNIEnv
			// makes, so DeleteLocalRef has nothing to free.
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			// Returns the handle itself, and DeleteGlobalRef does nothing, so references are never
			// counted or freed. On Android, a global reference is a new handle that stays valid
			// until it is deleted.
			return jobject;
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
		}
	}
}
