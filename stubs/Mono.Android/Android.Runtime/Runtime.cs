// Stand-in for Mono.Android's Android.Runtime support types (attributes, handle ownership, JValue,
// native wrappers, resource ids). Only the members that the project calls are here.
using System;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>
	/// The stand-in's own mark for a Java-side replacement class: FindClass finds the class by this
	/// Java name. It is not Register, which names managed bindings of Java types.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
	public sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16,
	}

	/// <summary>
	/// One JNI argument: a primitive or an object handle.
	/// </summary>
	public struct JValue
	{
		internal long i;
		internal double d;
		internal IntPtr l;

		public JValue (bool value) : this () { i = value ? 1 : 0; }
		public JValue (int value) : this () { i = value; d = value; }
		public JValue (long value) : this () { i = value; d = value; }
		public JValue (float value) : this () { d = value; i = (long) value; }
		public JValue (double value) : this () { d = value; i = (long) value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}
