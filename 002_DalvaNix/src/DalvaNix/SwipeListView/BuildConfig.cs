/*
 * Exposes the Java class's build values to C# as constants and wraps instances of that class
 * through JNI. The class reference and constructor method ID are resolved on first use and cached
 * in static fields.
 */
using System;
using Android.Runtime;

namespace DalvaNix.SwipeListView
{
	
	[global::Android.Runtime.Register ("com/dalvanix/swipelistview/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// The ref argument stores the found class reference in java_class_handle, so later
				// reads reuse it.
				return JNIEnv.FindClass ("com/dalvanix/swipelistview/BuildConfig", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// Tells the runtime which Java class marks this binding's boundary.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		static IntPtr id_ctor;

		/// <summary>
		/// Wraps an existing Java reference; transfer decides who owns it.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			
		}

		/// <summary>
		/// Being const, these values are compiled into calling code rather than read from Java.
		/// </summary>
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = "com.dalvanix.swipelistview";
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";
		
		[global::Android.Runtime.Register ("PACKAGE_NAME")]
		[global::System.Obsolete ("deprecated")]
		public const string PackageName = "com.dalvanix.swipelistview";
		
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = 1;
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "";

		
		[Register (".ctor", "()V", "")]
		public BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java peer exists, so nothing is created.
			if (Handle != IntPtr.Zero)
				return;
			
			// Subclasses are created by their own managed type, so their Java peer is built
			// instead.
			if (GetType () != typeof (BuildConfig)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef gives the new local reference to this object.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), 
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}
		
	}
}
