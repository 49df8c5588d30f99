// Replacement for the Java library's generated class com.dalvanix.swipelistview.BuildConfig, reached
// only through the JNI stand-in (the binding copies its constants; only the constructor is called).
using Android.Runtime;

namespace Com.Dalvanix.Swipelistview
{
	[JavaClass ("com/dalvanix/swipelistview/BuildConfig")]
	public sealed class BuildConfig
	{
		public const bool DEBUG = false;
		public const string APPLICATION_ID = "com.dalvanix.swipelistview";
		public const string BUILD_TYPE = "release";
		public const string FLAVOR = "";
		public const int VERSION_CODE = 1;
		public const string VERSION_NAME = "";
	}
}
