// Stand-in for Mono.Android's JavaList<T>: only the conversions that the binding calls. A Java-side
// java.util.List is a System.Collections.IList in the JNI stand-in.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	public static class JavaList<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var source = (IList) JavaSide.Resolve (handle);
			if (source == null)
				return null;
			var list = new List<T> ();
			foreach (var item in source)
				list.Add ((T) (item is int i ? new Java.Lang.Integer (i) : JavaSide.PeerOf (item) ?? item));
			return list;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			var list = new List<object> ();
			foreach (var item in items)
				list.Add (item is Java.Lang.Integer i ? (object) i.IntValue () : JavaSide.Resolve (JavaSide.HandleOf (item)));
			return JavaSide.HandleOf (list);
		}
	}
}
