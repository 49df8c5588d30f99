// Stand-in for Mono.Android's Java.Lang.Object, Integer and IComparable. A framework object made in
// C# is its own Java-side object; a binding object holds the handle of its Java half and is
// registered as that handle's managed peer.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public class Object : IJavaObject, IDisposable
	{
		IntPtr handle;

		public Object ()
		{
			handle = JavaSide.HandleOf (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return IntPtr.Zero; }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JavaSide.RegisterPeer (value, this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// The managed object for a handle: its registered peer, the framework object itself, or a
		/// new wrapper of the managed type that TypeManager maps from the Java class name (for an
		/// interface with no such type, the invoker that its Register attribute names).
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			if (handle == IntPtr.Zero)
				return null;
			var e = JavaSide.EntryOf (handle);
			if (e.Peer is T peer)
				return peer;
			if (e.Target is T self)
				return self;
			Type type = null;
			for (var t = e.Target.GetType (); t != null && type == null; t = t.BaseType) {
				var j = (JavaClassAttribute) Attribute.GetCustomAttribute (t, typeof (JavaClassAttribute), false);
				var mapped = j == null ? null : Java.Interop.TypeManager.GetJavaToManagedType (j.Name);
				if (mapped != null && typeof (T).IsAssignableFrom (mapped))
					type = mapped;
			}
			if (type == null && typeof (T).IsInterface) {
				var r = (RegisterAttribute) Attribute.GetCustomAttribute (typeof (T), typeof (RegisterAttribute), false);
				type = typeof (T).Assembly.GetType (r.Connector, true);
			}
			type = type ?? typeof (T);
			return (T) Activator.CreateInstance (type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
		}

		public static implicit operator Object (int value)
		{
			return new Integer (value);
		}

		public static explicit operator int (Object value)
		{
			return ((Integer) value).IntValue ();
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}

	public sealed class Integer : Object
	{
		readonly int value;

		public Integer (int value)
		{
			this.value = value;
		}

		public int IntValue ()
		{
			return value;
		}

		public override bool Equals (object obj)
		{
			return obj is Integer other && other.value == value;
		}

		public override int GetHashCode ()
		{
			return value;
		}

		public override string ToString ()
		{
			return value.ToString ();
		}
	}

	public interface IComparable : IJavaObject
	{
		int CompareTo (Object o);
	}
}
