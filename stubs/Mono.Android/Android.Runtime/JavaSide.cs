// Stand-in for the Java VM behind JNI: a table of Java-side objects indexed by handles, the Java
// classes found by name, and the calls that reach them. A Java-side object is a framework object
// (a View, a MotionEvent, a Context, which is its own Java-side object), an object of a Java-side
// replacement class marked [JavaClass], an array or list, or the Java half of a managed subclass or
// implementor, whose calls reach the managed code through the connectors of its Register attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;

namespace Android.Runtime
{
	public static class JavaSide
	{
		internal sealed class Entry
		{
			public object Target;
			public Type Managed;
			public Java.Lang.Object Peer;
		}

		internal sealed class JavaClass
		{
			public string Name;
			public Type Type;
			public Type Managed;
		}

		internal sealed class Member
		{
			public JavaClass Class;
			public string Name;
			public string Signature;
		}

		sealed class SameObject : IEqualityComparer<object>
		{
			public new bool Equals (object x, object y) { return ReferenceEquals (x, y); }
			public int GetHashCode (object o) { return RuntimeHelpers.GetHashCode (o); }
		}

		/// <summary>
		/// The Java half of a managed class whose Java base is java.lang.Object.
		/// </summary>
		[JavaClass ("java/lang/Object")]
		sealed class JavaObject
		{
		}

		static readonly Dictionary<IntPtr, Entry> entries = new Dictionary<IntPtr, Entry> ();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (new SameObject ());
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly List<Member> members = new List<Member> ();
		static long next = 0x100;
		static List<Assembly> assemblies;

		/// <summary>
		/// The handle of a Java-side object, registering it on first use. Null has handle zero.
		/// </summary>
		public static IntPtr HandleOf (object javaSide)
		{
			if (javaSide == null)
				return IntPtr.Zero;
			if (javaSide is Java.Lang.Object o && o.Handle != IntPtr.Zero)
				return o.Handle;
			IntPtr handle;
			// Each object keeps the one handle it first got, and no entry is ever removed, so a
			// handle stays valid for the whole process. JNI instead hands out separate local
			// references, which are freed when the native frame returns or DeleteLocalRef is
			// called.
			if (!handles.TryGetValue (javaSide, out handle)) {
				handle = new IntPtr (next += 4);
				handles [javaSide] = handle;
				entries [handle] = new Entry { Target = javaSide, Peer = javaSide as Java.Lang.Object };
			}
			return handle;
		}

		/// <summary>
		/// The Java-side object behind a handle.
		/// </summary>
		public static object Resolve (IntPtr handle)
		{
			return handle == IntPtr.Zero ? null : EntryOf (handle).Target;
		}

		/// <summary>
		/// The managed peer registered for a Java-side object, if any.
		/// </summary>
		public static Java.Lang.Object PeerOf (object javaSide)
		{
			IntPtr handle;
			return javaSide != null && handles.TryGetValue (javaSide, out handle) ? entries [handle].Peer : null;
		}

		/// <summary>
		/// Calls a Java method on a Java-side object as Java code would: virtually, so that the
		/// overrides of a managed subclass and the methods of a managed implementor are reached.
		/// </summary>
		public static object Call (object target, string name, string signature, params object[] args)
		{
			if (target == null)
				throw new NullReferenceException ("Attempt to invoke " + name + " on a null object reference");
			return Dispatch (EntryOf (HandleOf (target)), name, signature, args, null);
		}

		internal static Entry EntryOf (IntPtr handle)
		{
			Entry e;
			if (!entries.TryGetValue (handle, out e))
				throw new ArgumentException ("No Java-side object has handle 0x" + handle.ToString ("x"));
			return e;
		}

		internal static void RegisterPeer (IntPtr handle, Java.Lang.Object peer)
		{
			Entry e;
			if (entries.TryGetValue (handle, out e))
				e.Peer = peer;
		}

		internal static IntPtr Allocate (JavaClass cls, Type managed)
		{
			object target = cls.Type == typeof (JavaObject) ? new JavaObject () : FormatterServices.GetUninitializedObject (cls.Type);
			var handle = HandleOf (target);
			entries [handle].Managed = managed;
			return handle;
		}

		internal static void Construct (IntPtr instance, JavaClass cls, string signature, JValue[] args)
		{
			var target = EntryOf (instance).Target;
			if (target is JavaObject)
				return;
			var ctor = (ConstructorInfo) FindMethod (cls.Type.GetConstructors (), signature, "<init>");
			Invoke (ctor, target, ToJava (signature, args));
		}

		// Classes

		internal static IEnumerable<Assembly> Assemblies ()
		{
			if (assemblies == null) {
				assemblies = new List<Assembly> ();
				foreach (var path in Directory.GetFiles (AppDomain.CurrentDomain.BaseDirectory, "*.dll")) {
					if (Foreign (Path.GetFileNameWithoutExtension (path)))
						continue;
					try {
						Assembly.Load (AssemblyName.GetAssemblyName (path));
					} catch (Exception) {
					}
				}
			}
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies ()) {
				if (!assemblies.Contains (a) && !a.IsDynamic)
					assemblies.Add (a);
			}
			return assemblies;
		}

		/// <summary>
		/// The framework's and the test host's assemblies, which hold no Java classes.
		/// </summary>
		static bool Foreign (string assemblyName)
		{
			return new [] { "mscorlib", "System", "Microsoft", "xunit", "testhost", "Newtonsoft" }.Any (prefix => assemblyName.StartsWith (prefix, StringComparison.OrdinalIgnoreCase));
		}

		static Dictionary<string, Type> javaTypes, registered;
		static int indexed;

		/// <summary>
		/// The Java-side replacement classes and the registered managed types, by Java name.
		/// </summary>
		static Type Indexed (bool java, string name)
		{
			Type t = null;
			for (int pass = 0; pass < 2 && t == null; pass++) {
				if (javaTypes == null || pass == 1 && indexed != Assemblies ().Count ()) {
					indexed = Assemblies ().Count ();
					javaTypes = new Dictionary<string, Type> ();
					registered = new Dictionary<string, Type> ();
					foreach (var a in Assemblies ().ToList ()) {
						if (Foreign (a.GetName ().Name))
							continue;
						Type[] types;
						try {
							types = a.GetTypes ();
						} catch (ReflectionTypeLoadException ex) {
							types = ex.Types.Where (x => x != null).ToArray ();
						}
						foreach (var x in types) {
							var j = x.GetCustomAttribute<JavaClassAttribute> (false);
							if (j != null)
								javaTypes [j.Name] = x;
							var r = x.GetCustomAttribute<RegisterAttribute> (false);
							if (r != null && !registered.ContainsKey (r.Name))
								registered [r.Name] = x;
						}
					}
				}
				(java ? javaTypes : registered).TryGetValue (name, out t);
			}
			return t;
		}

		internal static JavaClass FindClass (string name)
		{
			JavaClass cls;
			if (classes.TryGetValue (name, out cls))
				return cls;
			var type = Indexed (true, name);
			if (type != null) {
				cls = new JavaClass { Name = name, Type = type };
			} else {
				var managed = Indexed (false, name);
				if (managed == null)
					throw new InvalidOperationException ("java.lang.ClassNotFoundException: " + name.Replace ('/', '.'));
				cls = new JavaClass { Name = name, Type = JavaTypeOf (managed), Managed = managed };
			}
			classes [name] = cls;
			return cls;
		}

		internal static IntPtr ClassHandle (JavaClass cls)
		{
			return HandleOf (cls);
		}

		internal static JavaClass ClassOf (IntPtr jclass)
		{
			return (JavaClass) EntryOf (jclass).Target;
		}

		/// <summary>
		/// The Java-side class that a managed type's Java half is made of: that of its nearest base
		/// bound to a Java-side replacement class, else java.lang.Object.
		/// </summary>
		internal static Type JavaTypeOf (Type managed)
		{
			for (var t = managed; t != null; t = t.BaseType) {
				var r = t.GetCustomAttribute<RegisterAttribute> (false);
				if (r == null || t == managed && !r.DoNotGenerateAcw)
					continue;
				var j = Indexed (true, r.Name);
				if (j != null)
					return j;
			}
			return typeof (JavaObject);
		}

		internal static JavaClass ClassOfObject (IntPtr handle)
		{
			var e = EntryOf (handle);
			if (e.Managed != null)
				return new JavaClass { Name = JniName (e.Managed), Type = e.Target.GetType (), Managed = e.Managed };
			for (var t = e.Target.GetType (); t != null; t = t.BaseType) {
				var j = t.GetCustomAttribute<JavaClassAttribute> (false);
				if (j != null)
					return FindClass (j.Name);
			}
			return new JavaClass { Name = e.Target.GetType ().FullName.Replace ('.', '/'), Type = e.Target.GetType () };
		}

		internal static string JniName (Type type)
		{
			var r = type.GetCustomAttribute<RegisterAttribute> (false);
			if (r != null)
				return r.Name;
			var j = type.GetCustomAttribute<JavaClassAttribute> (false);
			if (j != null)
				return j.Name;
			return "mono/" + (type.Namespace ?? "").Replace ('.', '/') + "/" + type.Name;
		}

		internal static bool IsInstanceOf (IntPtr handle, JavaClass cls)
		{
			var e = EntryOf (handle);
			if (cls.Type != null && cls.Type != typeof (JavaObject) && cls.Type.IsInstanceOfType (e.Target))
				return true;
			var managed = e.Managed ?? e.Peer?.GetType ();
			if (managed == null)
				return cls.Type == typeof (JavaObject);
			return managed.GetInterfaces ().Concat (Bases (managed)).Any (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == cls.Name);
		}

		static IEnumerable<Type> Bases (Type t)
		{
			for (; t != null; t = t.BaseType)
				yield return t;
		}

		// Members

		internal static IntPtr MemberId (IntPtr jclass, string name, string signature)
		{
			// Each call appends a new id, even for a member looked up before, and nothing here
			// checks that the member exists. JNI's GetMethodID and GetFieldID fail at lookup with
			// NoSuchMethodError or NoSuchFieldError; here a missing method shows up only when it
			// is called, in FindMethod.
			members.Add (new Member { Class = ClassOf (jclass), Name = name, Signature = signature });
			return new IntPtr (members.Count);
		}

		internal static Member MemberOf (IntPtr id)
		{
			return members [(int) id - 1];
		}

		// Calls

		internal static object Dispatch (Entry e, string name, string signature, object[] args, JavaClass nonvirtual)
		{
			if (nonvirtual == null && e.Managed != null) {
				var connector = Connector (e.Managed, name, signature);
				if (connector != null)
					return CallManaged (connector, e, args);
			}
			var type = nonvirtual != null && nonvirtual.Type != typeof (JavaObject) ? nonvirtual.Type : e.Target.GetType ();
			var method = (MethodInfo) FindMethod (type.GetMethods (BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static), signature, name);
			return Invoke (method, method.IsStatic ? null : e.Target, args);
		}

		internal static object CallStatic (JavaClass cls, string name, string signature, object[] args)
		{
			var method = (MethodInfo) FindMethod (cls.Type.GetMethods (BindingFlags.Public | BindingFlags.Static), signature, name);
			return Invoke (method, null, args);
		}

		static readonly Dictionary<string, Delegate> connectors = new Dictionary<string, Delegate> ();

		/// <summary>
		/// The delegate that carries a Java call into a managed type, when that type implements the
		/// Java method: a method of a registered interface, or an override of a bound class's method.
		/// </summary>
		static Delegate Connector (Type managed, string name, string signature)
		{
			var key = managed.AssemblyQualifiedName + " " + name + signature;
			Delegate found;
			if (connectors.TryGetValue (key, out found))
				return found;
			const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			bool bound = false;
			foreach (var t in Bases (managed).Concat (managed.GetInterfaces ())) {
				foreach (var m in t.GetMethods (all)) {
					var r = m.GetCustomAttribute<RegisterAttribute> (false);
					if (r == null || r.Name != name || r.Signature != signature || string.IsNullOrEmpty (r.Connector) || t.IsInterface && bound)
						continue;
					if (!t.IsInterface) {
						// A bound class's method reaches managed code only where a subclass overrides it.
						bound = true;
						var impl = managed.GetMethod (m.Name, all & ~BindingFlags.DeclaredOnly, null, m.GetParameters ().Select (p => p.ParameterType).ToArray (), null);
						if (impl == null || impl.DeclaringType == t || !m.IsVirtual)
							continue;
					}
					var parts = r.Connector.Split (new[] { ':' }, 2);
					var holder = parts.Length == 2 ? Type.GetType (parts [1], true) : t;
					var getter = holder.GetMethod (parts [0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
					found = (Delegate) getter.Invoke (null, null);
					break;
				}
				if (found != null)
					break;
			}
			connectors [key] = found;
			return found;
		}

		static object CallManaged (Delegate connector, Entry e, object[] args)
		{
			var parameters = connector.GetType ().GetMethod ("Invoke").GetParameters ();
			var values = new object [parameters.Length];
			values [0] = IntPtr.Zero;
			values [1] = HandleOf (e.Target);
			for (int i = 2; i < values.Length; i++)
				values [i] = ToManaged (args [i - 2], parameters [i].ParameterType);
			object result;
			try {
				result = connector.DynamicInvoke (values);
			} catch (TargetInvocationException ex) {
				ExceptionDispatchInfo.Capture (ex.InnerException).Throw ();
				throw;
			}
			return result is IntPtr p ? Resolve (p) : result;
		}

		static object ToManaged (object value, Type type)
		{
			if (type == typeof (IntPtr))
				return HandleOf (value);
			if (type == typeof (bool))
				return Convert.ToBoolean (value);
			return Convert.ChangeType (value, type);
		}

		static object Invoke (MethodBase method, object target, object[] args)
		{
			var parameters = method.GetParameters ();
			var values = new object [parameters.Length];
			for (int i = 0; i < values.Length; i++)
				values [i] = Adapt (args [i], parameters [i].ParameterType);
			try {
				return method.Invoke (target, values);
			} catch (TargetInvocationException ex) {
				ExceptionDispatchInfo.Capture (ex.InnerException).Throw ();
				throw;
			}
		}

		static object Adapt (object value, Type type)
		{
			if (value == null || type.IsInstanceOfType (value))
				return value;
			if (type.IsPrimitive)
				return Convert.ChangeType (value, type);
			var peer = PeerOf (value);
			if (peer != null && type.IsInstanceOfType (peer))
				return peer;
			return value;
		}

		/// <summary>
		/// Picks the Java-named method or constructor: by name and arity, then by signature.
		/// </summary>
		static MethodBase FindMethod (IEnumerable<MethodBase> candidates, string signature, string name)
		{
			// JNI matches the full descriptor, but here a single candidate with the right name and
			// parameter count is taken without looking at its signature, and the return type is
			// never compared. For example, a lone two-argument method named "set" matches both
			// (II)V and (JJ)Z.
			var count = ParameterKinds (signature).Count;
			var found = candidates.Where (m => (m.IsConstructor ? "<init>" : m.Name) == name && m.GetParameters ().Length == count).ToList ();
			if (found.Count > 1)
				found = found.Where (m => Descriptor (m) == signature.Substring (0, signature.IndexOf (')') + 1)).ToList ();
			if (found.Count != 1)
				throw new InvalidOperationException ("java.lang.NoSuchMethodError: " + name + signature);
			return found [0];
		}

		static string Descriptor (MethodBase m)
		{
			return "(" + string.Concat (m.GetParameters ().Select (p => Descriptor (p.ParameterType))) + ")";
		}

		static string Descriptor (Type t)
		{
			if (t == typeof (int)) return "I";
			if (t == typeof (bool)) return "Z";
			if (t == typeof (float)) return "F";
			if (t == typeof (long)) return "J";
			if (t == typeof (double)) return "D";
			if (t.IsArray) return "[" + Descriptor (t.GetElementType ());
			if (t == typeof (object)) return "Ljava/lang/Object;";
			return "L" + JniName (t) + ";";
		}

		internal static List<char> ParameterKinds (string signature)
		{
			var kinds = new List<char> ();
			for (int i = 1; signature [i] != ')'; i++) {
				char c = signature [i];
				bool array = false;
				while (signature [i] == '[') {
					array = true;
					i++;
				}
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				kinds.Add (array ? 'L' : signature [i] == 'L' ? 'L' : c);
			}
			return kinds;
		}

		internal static object[] ToJava (string signature, JValue[] args)
		{
			var kinds = ParameterKinds (signature);
			var values = new object [kinds.Count];
			for (int i = 0; i < values.Length; i++) {
				var a = args [i];
				switch (kinds [i]) {
				case 'I': values [i] = (int) a.i; break;
				case 'Z': values [i] = a.i != 0; break;
				case 'J': values [i] = a.i; break;
				case 'F': values [i] = (float) a.d; break;
				case 'D': values [i] = a.d; break;
				default: values [i] = Resolve (a.l); break;
				}
			}
			return values;
		}
	}
}
