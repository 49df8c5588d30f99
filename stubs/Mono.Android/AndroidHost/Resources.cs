// Stand-in for Android's resource system and layout inflater: the app's R class (its `Resource`
// class, found by reflection), layouts and menus read from the XML under Resources/, assets from
// Assets/ and the package name from Properties/AndroidManifest.xml,
// all beside the running program (or beside the app's assembly).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidHost
{
	sealed class AppResources
	{
		readonly Type resource;
		readonly string dir;

		internal AppResources (Assembly app)
		{
			resource = app.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && !t.IsNested && t.GetNestedType ("Id") != null);
			dir = AppDomain.CurrentDomain.BaseDirectory;
			if (!Directory.Exists (Path.Combine (dir, "Resources")) && !string.IsNullOrEmpty (app.Location))
				dir = Path.GetDirectoryName (app.Location);
		}

		internal string Asset (string name)
		{
			return Path.Combine (dir, "Assets", name);
		}

		internal string Package {
			get {
				var manifest = Path.Combine (dir, "Properties", "AndroidManifest.xml");
				var package = File.Exists (manifest) ? (string) XDocument.Load (manifest).Root.Attribute ("package") : null;
				return package ?? "App7";
			}
		}

		Type Kind (string kind)
		{
			return resource?.GetNestedType (kind);
		}

		/// <summary>
		/// The value of a resource reference such as "@+id/name" or "@drawable/icon".
		/// </summary>
		internal int Resolve (string reference)
		{
			var slash = reference.IndexOf ('/');
			var kind = reference.Substring (0, slash).TrimStart ('@', '+');
			kind = kind.Substring (kind.IndexOf (':') + 1);
			var name = reference.Substring (slash + 1);
			var field = Kind (char.ToUpperInvariant (kind [0]) + kind.Substring (1))?.GetField (name, BindingFlags.Public | BindingFlags.Static);
			if (field == null)
				throw new InvalidOperationException ("android.content.res.Resources$NotFoundException: " + reference);
			return (int) field.GetValue (null);
		}

		/// <summary>
		/// The name of a resource value of a kind ("Id", "Layout", "Drawable", "Menu"), or null.
		/// </summary>
		internal string NameOf (string kind, int value)
		{
			var fields = Kind (kind)?.GetFields (BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo [0];
			return fields.FirstOrDefault (f => f.FieldType == typeof (int) && (int) f.GetValue (null) == value)?.Name;
		}

		internal int IdOf (string name)
		{
			var field = Kind ("Id")?.GetField (name, BindingFlags.Public | BindingFlags.Static);
			return field == null ? -1 : (int) field.GetValue (null);
		}

		XElement Load (string kind, string folder, int id)
		{
			var name = NameOf (kind, id);
			var path = Path.Combine (dir, "Resources", folder);
			var file = name == null || !Directory.Exists (path) ? null : Directory.GetFiles (path)
				.OrderBy (f => Path.GetFileNameWithoutExtension (f) == name ? 0 : 1)
				.FirstOrDefault (f => string.Equals (Path.GetFileNameWithoutExtension (f), name, StringComparison.OrdinalIgnoreCase));
			if (file == null)
				throw new InvalidOperationException ("android.content.res.Resources$NotFoundException: Resource ID #0x" + id.ToString ("x") + (name == null ? "" : " (" + folder + "/" + name + ")"));
			return XDocument.Load (file).Root;
		}

		internal View Inflate (int layout, Context context)
		{
			return Create (Load ("Layout", "layout", layout), context);
		}

		View Create (XElement e, Context context)
		{
			var attrs = new LayoutAttributes (e, this);
			View view;
			try {
				view = (View) Activator.CreateInstance (ViewType (e.Name.LocalName), context, attrs);
			} catch (TargetInvocationException ex) {
				// An exception from a view's constructor comes out unchanged here. Android's
				// LayoutInflater instead wraps it in an InflateException.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (ex.InnerException).Throw ();
				throw;
			}
			if (view.Context == null)
				view.Context = context;
			view.Inflated (attrs);
			foreach (var child in e.Elements ())
				((ViewGroup) view).AddView (Create (child, context));
			return view;
		}

		static Type ViewType (string name)
		{
			var type = name.Contains (".")
				? Java.Interop.TypeManager.GetJavaToManagedType (name.Replace ('.', '/'))
				: new [] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select (ns => typeof (View).Assembly.GetType (ns + name)).FirstOrDefault (t => t != null);
			if (type == null || !typeof (View).IsAssignableFrom (type))
				throw new InvalidOperationException ("android.view.InflateException: Binary XML file: Error inflating class " + name);
			return type;
		}

		internal void InflateMenu (int menuRes, Menu menu)
		{
			// Every item element in the file is added to this one menu, including items inside
			// submenus, and only their id and title are read. Android's MenuInflater builds
			// submenus and also reads icons, order and the other item attributes.
			foreach (var item in Load ("Menu", "menu", menuRes).Descendants ().Where (d => d.Name.LocalName == "item")) {
				var a = new LayoutAttributes (item, this);
				menu.Items.Add (new MenuItem { ItemId = a.Get ("id") == null ? 0 : Resolve (a.Get ("id")), Title = a.Get ("title") });
			}
		}
	}

	/// <summary>
	/// The attributes of one layout element: any prefix matches when no namespace is given.
	/// </summary>
	sealed class LayoutAttributes : Java.Lang.Object, IAttributeSet
	{
		readonly XElement element;
		internal readonly AppResources Resources;

		internal LayoutAttributes (XElement element, AppResources resources)
		{
			this.element = element;
			Resources = resources;
		}

		internal string Get (string name)
		{
			return GetAttributeValue (null, name);
		}

		/// <summary>
		/// A number written with or without a unit ("20sp", "200dp", "80px"; 1 dp = 1 sp = 1 px).
		/// </summary>
		internal static float Number (string value)
		{
			return float.Parse (value.TrimEnd ('d', 'i', 'p', 's', 'x', ' '), CultureInfo.InvariantCulture);
		}

		public string GetAttributeValue (string namespaceURI, string name)
		{
			return element.Attributes ().FirstOrDefault (a => a.Name.LocalName == name && (namespaceURI == null || a.Name.NamespaceName == namespaceURI))?.Value;
		}

		public int GetAttributeResourceValue (string namespaceURI, string attribute, int defaultValue)
		{
			var value = GetAttributeValue (namespaceURI, attribute);
			return value != null && value.StartsWith ("@", StringComparison.Ordinal) ? Resources.Resolve (value) : defaultValue;
		}
	}
}
