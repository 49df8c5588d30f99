// Stand-in for Mono.Android's Java.Interop.TypeManager: maps Java class names to managed types
// through the packages that each assembly's Java.Interop.__TypeRegistrations registers.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();
		static readonly HashSet<Assembly> registered = new HashSet<Assembly> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			for (int i = 0; i < packages.Length; i++)
				TypeManager.packages [packages [i]] = lookups [i];
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var m in mappings) {
				if (m.Length > javaType.Length && m [javaType.Length] == ':' && m.StartsWith (javaType, StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			}
			return null;
		}

		/// <summary>
		/// The managed type for a Java class name, or null. Each assembly's registrations run once,
		/// as the host runs them when the assembly is loaded.
		/// </summary>
		public static Type GetJavaToManagedType (string javaName)
		{
			foreach (var a in JavaSide.Assemblies ()) {
				if (!registered.Add (a))
					continue;
				var t = a.GetType ("Java.Interop.__TypeRegistrations");
				t?.GetMethod ("RegisterPackages", BindingFlags.Public | BindingFlags.Static)?.Invoke (null, null);
			}
			int slash = javaName.LastIndexOf ('/');
			Converter<string, Type> lookup;
			if (slash < 0 || !packages.TryGetValue (javaName.Substring (0, slash), out lookup))
				return null;
			return lookup (javaName);
		}
	}
}
