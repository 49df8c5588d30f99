// Stand-in for Android's android.content (Mono.Android's Android.Content, .Res and .PM): contexts,
// intents with their extras, shared preferences, dialog clicks, the app's assets and the
// configuration-change flags.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using AndroidHost;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string LayoutInflaterService = "layout_inflater";

		public AssetManager Assets { get; } = new AssetManager ();

		public Context ApplicationContext => Device.Current.AppContext;

		public Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case AlarmService: return Device.Current.Alarms;
			case LayoutInflaterService: return new LayoutInflater (this);
			default: return null;
			}
		}

		public void StartActivity (Intent intent)
		{
			Device.Current.Start (intent);
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";

		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent ()
		{
		}

		/// <summary>
		/// The context is ignored and only the class is kept as the component. On Android, the
		/// context supplies the component's package.
		/// </summary>
		public Intent (Context packageContext, Type type)
		{
			Component = type;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		internal Type Component { get; }
		internal string Action { get; }
		internal Android.Net.Uri Data { get; }

		public Intent PutExtra (string name, string value)
		{
			extras [name] = value;
			return this;
		}

		public Intent PutExtra (string name, int value)
		{
			extras [name] = value;
			return this;
		}

		/// <summary>
		/// A string extra, or null (also for an extra of another type, as Android does).
		/// </summary>
		public string GetStringExtra (string name)
		{
			return extras.TryGetValue (name, out var value) ? value as string : null;
		}

		public int GetIntExtra (string name, int defaultValue)
		{
			return extras.TryGetValue (name, out var value) && value is int i ? i : defaultValue;
		}

		public override string ToString ()
		{
			// Shows either the action and data or the component, never both, and no extras;
			// Android's text lists each part the intent has. AlarmManager.Set matches alarms by
			// this text.
			return "Intent { " + (Action != null ? "act=" + Action + " dat=" + Data : "cmp=" + Component?.Name) + " }";
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; }
	}

	public interface ISharedPreferences
	{
		int GetInt (string key, int defValue);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutString (string key, string value);
		void Apply ();
	}
}

namespace Android.Content.Res
{
	public sealed class AssetManager : Java.Lang.Object
	{
		internal AssetManager ()
		{
		}

		/// <summary>
		/// Opens a file of the app's Assets folder; a missing one throws, as on Android.
		/// </summary>
		public Stream Open (string fileName)
		{
			var path = Device.Current.Resources.Asset (fileName);
			if (!File.Exists (path))
				throw new FileNotFoundException (fileName, fileName);
			return File.OpenRead (path);
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		KeyboardHidden = 32,
	}
}
