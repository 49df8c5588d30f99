// Stand-in for Android's android.preference.PreferenceManager and the default shared preferences:
// kept in Android's XML form in <ANDROID_DATA>/shared_prefs/<package>_preferences.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using AndroidHost;

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		public static ISharedPreferences GetDefaultSharedPreferences (Context context)
		{
			return Device.Current.Preferences;
		}
	}

	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		readonly string file;
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		internal SharedPreferences (string file)
		{
			this.file = file;
			if (!File.Exists (file))
				return;
			// Only int and string entries are read, so others, such as boolean, vanish from the
			// file at the next Save; Android keeps every type.
			foreach (var e in XDocument.Load (file).Root.Elements ()) {
				var name = (string) e.Attribute ("name");
				if (e.Name == "int")
					values [name] = (int) e.Attribute ("value");
				else if (e.Name == "string")
					values [name] = e.Value;
			}
		}

		public int GetInt (string key, int defValue)
		{
			return values.TryGetValue (key, out var value) ? (int) value : defValue;
		}

		public ISharedPreferencesEditor Edit ()
		{
			return new Editor (this);
		}

		void Save ()
		{
			Directory.CreateDirectory (Path.GetDirectoryName (file));
			var map = new XElement ("map", values.Select (v => v.Value is int i
				? new XElement ("int", new XAttribute ("name", v.Key), new XAttribute ("value", i))
				: new XElement ("string", new XAttribute ("name", v.Key), v.Value)));
			File.WriteAllText (file, "<?xml version='1.0' encoding='utf-8' standalone='yes' ?>\n" + map + "\n");
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();

			internal Editor (SharedPreferences prefs)
			{
				this.prefs = prefs;
			}

			public ISharedPreferencesEditor PutInt (string key, int value)
			{
				changes [key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutString (string key, string value)
			{
				changes [key] = value;
				return this;
			}

			public void Apply ()
			{
				foreach (var c in changes) {
					if (c.Value == null)
						prefs.values.Remove (c.Key);
					else
						prefs.values [c.Key] = c.Value;
				}
				// Writes to disk before returning; Android's Apply writes in the background.
				prefs.Save ();
			}
		}
	}
}
