// Stand-in for Android's android.os (Mono.Android's Android.OS): bundles, external storage (the folder
// named by the environment variable EXTERNAL_STORAGE, as on Android) and the clock, which reads the
// device's virtual clock.
using System;
using System.IO;
using AndroidHost;

namespace Android.OS
{
	public sealed class Bundle : Java.Lang.Object
	{
	}

	public static class Environment
	{
		public static Java.IO.File ExternalStorageDirectory {
			get {
				var path = System.Environment.GetEnvironmentVariable ("EXTERNAL_STORAGE");
				if (string.IsNullOrEmpty (path))
					path = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "sdcard");
				Directory.CreateDirectory (path);
				return new Java.IO.File (path);
			}
		}
	}

	public static class SystemClock
	{
		public static long ElapsedRealtime ()
		{
			return Device.Current.Now;
		}
	}
}
