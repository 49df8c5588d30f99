// Stand-in for Android's android.graphics.Typeface: fonts loaded from the app's assets.
using System;
using System.IO;
using Android.Content.Res;
using AndroidHost;

namespace Android.Graphics
{
	public sealed class Typeface : Java.Lang.Object
	{
		readonly string path;

		Typeface (string path)
		{
			this.path = path;
		}

		public static Typeface CreateFromAsset (AssetManager mgr, string path)
		{
			// Only checks the asset exists; Android also parses it.
			if (!File.Exists (Device.Current.Resources.Asset (path)))
				throw new InvalidOperationException ("java.lang.RuntimeException: Font asset not found " + path);
			return new Typeface (path);
		}
	}
}
