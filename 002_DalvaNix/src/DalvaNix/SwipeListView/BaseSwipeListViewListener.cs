/*
 * Lets C# code use and extend the Java listener class
 * "com/dalvanix/swipelistview/BaseSwipeListViewListener" through JNI. Each Java callback has two
 * paths. Calls made from C# go through a public virtual method that runs the Java implementation
 * by a cached JNI method ID. Calls made from Java enter a static n_ method, which finds the
 * managed peer and calls the same virtual method, so C# overrides run. The class JNI handle, the
 * method IDs and the callback delegates are static caches, filled lazily on first use and shared
 * by every instance.
 */
using System;
using System.Dynamic;
using System.Security.Cryptography;

using Android.Runtime;

namespace DalvaNix.SwipeListView
{
	/// <summary>
	/// Binds this type to the Java class name. DoNotGenerateAcw=true means no Java wrapper class is
	/// emitted for this type itself, because the Java class it names is used directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/dalvanix/swipelistview/BaseSwipeListViewListener", DoNotGenerateAcw=true)]
	public class BaseSwipeListViewListener : global::Java.Lang.Object, global::DalvaNix.SwipeListView.ISwipeListViewListener {
		/// <summary>
		/// Cached JNI reference to the Java class; it stays IntPtr.Zero until class_ref is first
		/// read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass with a ref argument returns the cached handle when java_class_handle is
		/// non-zero, and otherwise looks the class up and stores it, so the lookup happens once per
		/// process.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dalvanix/swipelistview/BaseSwipeListViewListener", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that the nonvirtual calls in each method below target when a C# subclass
		/// calls into the base implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every method to choose between a virtual and a nonvirtual JNI
		/// call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BaseSwipeListViewListener); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected BaseSwipeListViewListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the Java no-argument constructor, used only when the exact base type
		/// is created.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public BaseSwipeListViewListener ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the runtime is already building this managed peer around an existing Java
			// object, Handle is set and no second Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the Java object is created from the subclass's own Java type by
			// its "()V" signature, so overrides made in C# are reachable from Java. Creating the
			// base Java class here would bypass them.
			if (GetType () != typeof (BaseSwipeListViewListener)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance reads Handle, so SetHandle must run first; the same order
				// holds in the branch below.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Lazily caches the constructor ID; "<init>" with "()V" is the JNI name and descriptor
			// of a no-argument constructor.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef makes this wrapper take over the local reference returned by
			// StartCreateInstance.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached delegate through which Java calls onChangeSwipeMode into managed code; it is
		/// created once by the getter below.
		/// </summary>
		static Delegate cb_onChangeSwipeMode_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector method named by the Register attribute on OnChangeSwipeMode. It wraps
		/// n_OnChangeSwipeMode_I with JNINativeWrapper.CreateDelegate on first request and returns
		/// the same delegate afterwards.
		/// </summary>
		static Delegate GetOnChangeSwipeMode_IHandler ()
		{
			if (cb_onChangeSwipeMode_I == null)
				cb_onChangeSwipeMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_OnChangeSwipeMode_I);
			return cb_onChangeSwipeMode_I;
		}

		/// <summary>
		/// Entry from Java: jnienv is the JNI environment and native__this the Java object.
		/// GetObject with DoNotTransfer returns the managed peer without taking ownership of the
		/// reference, and the virtual call lets a C# override handle the event. Its int result goes
		/// back to Java.
		/// </summary>
		static int n_OnChangeSwipeMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnChangeSwipeMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onChangeSwipeMode; "(I)I" is the JNI descriptor for one int parameter and
		/// an int return.
		/// </summary>
		static IntPtr id_onChangeSwipeMode_I;
		/// <summary>
		/// Calls the Java implementation of onChangeSwipeMode and returns its int result, with p0
		/// passed as a JValue.
		/// </summary>
		[Register ("onChangeSwipeMode", "(I)I", "GetOnChangeSwipeMode_IHandler")]
		public virtual unsafe int OnChangeSwipeMode (int p0)
		{
			if (id_onChangeSwipeMode_I == IntPtr.Zero)
				id_onChangeSwipeMode_I = JNIEnv.GetMethodID (class_ref, "onChangeSwipeMode", "(I)I");
			// On the exact base type, a virtual call is used. From a subclass, the nonvirtual call
			// runs the Java base code directly. A virtual call would reach the Java override, come
			// back through n_OnChangeSwipeMode_I into the C# override, and loop. For example, an
			// override that calls base.OnChangeSwipeMode(3) takes the else branch. That branch
			// looks the method ID up on every call instead of using the cache.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_onChangeSwipeMode_I, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onChangeSwipeMode", "(I)I"), new JValue (p0));
		}

		/// <summary>
		/// Cached callback delegate for onChoiceChanged, which has an int and a boolean parameter.
		/// </summary>
		static Delegate cb_onChoiceChanged_IZ;
#pragma warning disable 0169
		static Delegate GetOnChoiceChanged_IZHandler ()
		{
			if (cb_onChoiceChanged_IZ == null)
				cb_onChoiceChanged_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_OnChoiceChanged_IZ);
			return cb_onChoiceChanged_IZ;
		}

		/// <summary>
		/// Java boolean arrives as bool and int as int. The managed peer is resolved, then the
		/// virtual OnChoiceChanged runs, so overrides see the event.
		/// </summary>
		static void n_OnChoiceChanged_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChoiceChanged (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onChoiceChanged; "(IZ)V" means int, boolean, void return.
		/// </summary>
		static IntPtr id_onChoiceChanged_IZ;
		[Register ("onChoiceChanged", "(IZ)V", "GetOnChoiceChanged_IZHandler")]
		public virtual unsafe void OnChoiceChanged (int p0, bool p1)
		{
			if (id_onChoiceChanged_IZ == IntPtr.Zero)
				id_onChoiceChanged_IZ = JNIEnv.GetMethodID (class_ref, "onChoiceChanged", "(IZ)V");
			// Same exact-type test as in OnChangeSwipeMode. Both arguments are boxed into JValue
			// in declaration order, and that order must match the descriptor.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onChoiceChanged_IZ, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onChoiceChanged", "(IZ)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached callback delegate for the parameterless onChoiceEnded.
		/// </summary>
		static Delegate cb_onChoiceEnded;
#pragma warning disable 0169
		static Delegate GetOnChoiceEndedHandler ()
		{
			if (cb_onChoiceEnded == null)
				cb_onChoiceEnded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnChoiceEnded);
			return cb_onChoiceEnded;
		}

		/// <summary>
		/// No arguments to marshal; only the managed peer is resolved before the virtual call.
		/// </summary>
		static void n_OnChoiceEnded (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChoiceEnded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onChoiceEnded; "()V" takes nothing and returns nothing.
		/// </summary>
		static IntPtr id_onChoiceEnded;
		[Register ("onChoiceEnded", "()V", "GetOnChoiceEndedHandler")]
		public virtual unsafe void OnChoiceEnded ()
		{
			if (id_onChoiceEnded == IntPtr.Zero)
				id_onChoiceEnded = JNIEnv.GetMethodID (class_ref, "onChoiceEnded", "()V");
			// Virtual call for the exact type, nonvirtual call to the Java base implementation for
			// subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onChoiceEnded);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onChoiceEnded", "()V"));
		}

		/// <summary>
		/// Cached callback delegate for onChoiceStarted, created on first request by the getter
		/// below.
		/// </summary>
		static Delegate cb_onChoiceStarted;
#pragma warning disable 0169
		static Delegate GetOnChoiceStartedHandler ()
		{
			if (cb_onChoiceStarted == null)
				cb_onChoiceStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnChoiceStarted);
			return cb_onChoiceStarted;
		}

		/// <summary>
		/// Dispatches a Java onChoiceStarted call to the managed peer's virtual method.
		/// </summary>
		static void n_OnChoiceStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChoiceStarted ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onChoiceStarted, filled on the first managed call.
		/// </summary>
		static IntPtr id_onChoiceStarted;
		[Register ("onChoiceStarted", "()V", "GetOnChoiceStartedHandler")]
		public virtual unsafe void OnChoiceStarted ()
		{
			if (id_onChoiceStarted == IntPtr.Zero)
				id_onChoiceStarted = JNIEnv.GetMethodID (class_ref, "onChoiceStarted", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onChoiceStarted);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onChoiceStarted", "()V"));
		}

		/// <summary>
		/// Cached callback delegate for onClickBackView, which carries one int.
		/// </summary>
		static Delegate cb_onClickBackView_I;
#pragma warning disable 0169
		static Delegate GetOnClickBackView_IHandler ()
		{
			if (cb_onClickBackView_I == null)
				cb_onClickBackView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnClickBackView_I);
			return cb_onClickBackView_I;
		}

		/// <summary>
		/// Passes the int from Java straight to the virtual OnClickBackView.
		/// </summary>
		static void n_OnClickBackView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClickBackView (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onClickBackView; "(I)V" is one int parameter, void return.
		/// </summary>
		static IntPtr id_onClickBackView_I;
		[Register ("onClickBackView", "(I)V", "GetOnClickBackView_IHandler")]
		public virtual unsafe void OnClickBackView (int p0)
		{
			if (id_onClickBackView_I == IntPtr.Zero)
				id_onClickBackView_I = JNIEnv.GetMethodID (class_ref, "onClickBackView", "(I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onClickBackView_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClickBackView", "(I)V"), new JValue (p0));
		}

		/// <summary>
		/// Cached callback delegate for onClickFrontView, built the same way as the one for
		/// onClickBackView.
		/// </summary>
		static Delegate cb_onClickFrontView_I;
#pragma warning disable 0169
		static Delegate GetOnClickFrontView_IHandler ()
		{
			if (cb_onClickFrontView_I == null)
				cb_onClickFrontView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnClickFrontView_I);
			return cb_onClickFrontView_I;
		}

		/// <summary>
		/// Passes the int from Java straight to the virtual OnClickFrontView.
		/// </summary>
		static void n_OnClickFrontView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClickFrontView (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onClickFrontView, looked up on class_ref on the first managed call.
		/// </summary>
		static IntPtr id_onClickFrontView_I;
		[Register ("onClickFrontView", "(I)V", "GetOnClickFrontView_IHandler")]
		public virtual unsafe void OnClickFrontView (int p0)
		{
			if (id_onClickFrontView_I == IntPtr.Zero)
				id_onClickFrontView_I = JNIEnv.GetMethodID (class_ref, "onClickFrontView", "(I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onClickFrontView_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClickFrontView", "(I)V"), new JValue (p0));
		}

		/// <summary>
		/// Cached callback delegate for onClosed with its int and boolean parameters.
		/// </summary>
		static Delegate cb_onClosed_IZ;
#pragma warning disable 0169
		static Delegate GetOnClosed_IZHandler ()
		{
			if (cb_onClosed_IZ == null)
				cb_onClosed_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_OnClosed_IZ);
			return cb_onClosed_IZ;
		}

		/// <summary>
		/// Resolves the managed peer and forwards both values unchanged to the virtual OnClosed.
		/// </summary>
		static void n_OnClosed_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClosed (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onClosed; "(IZ)V" is int, boolean, void return.
		/// </summary>
		static IntPtr id_onClosed_IZ;
		[Register ("onClosed", "(IZ)V", "GetOnClosed_IZHandler")]
		public virtual unsafe void OnClosed (int p0, bool p1)
		{
			if (id_onClosed_IZ == IntPtr.Zero)
				id_onClosed_IZ = JNIEnv.GetMethodID (class_ref, "onClosed", "(IZ)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onClosed_IZ, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClosed", "(IZ)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached callback delegate for onDismiss, whose only parameter is a Java int array passed
		/// as a raw handle.
		/// </summary>
		static Delegate cb_onDismiss_arrayI;
#pragma warning disable 0169
		static Delegate GetOnDismiss_arrayIHandler ()
		{
			if (cb_onDismiss_arrayI == null)
				cb_onDismiss_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDismiss_arrayI);
			return cb_onDismiss_arrayI;
		}

		/// <summary>
		/// The Java int[] handle arrives as an IntPtr and is copied into a new managed int[]. After
		/// the override runs, the managed contents are copied back into the Java array, so element
		/// changes reach the Java caller. The copy-back is skipped when p0 is null.
		/// </summary>
		static void n_OnDismiss_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.OnDismiss (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onDismiss; "([I)V" is one int array parameter, void return.
		/// </summary>
		static IntPtr id_onDismiss_arrayI;
		[Register ("onDismiss", "([I)V", "GetOnDismiss_arrayIHandler")]
		public virtual unsafe void OnDismiss (int[] p0)
		{
			if (id_onDismiss_arrayI == IntPtr.Zero)
				id_onDismiss_arrayI = JNIEnv.GetMethodID (class_ref, "onDismiss", "([I)V");
			// Makes a Java array from p0 for the call. After the call, its contents are copied
			// back into p0, so changes made by the Java code show up in the caller's array. The
			// copy-back and DeleteLocalRef happen only when p0 is non-null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onDismiss_arrayI, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDismiss", "([I)V"), new JValue (native_p0));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for the parameterless onFirstListItem.
		/// </summary>
		static Delegate cb_onFirstListItem;
#pragma warning disable 0169
		static Delegate GetOnFirstListItemHandler ()
		{
			if (cb_onFirstListItem == null)
				cb_onFirstListItem = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFirstListItem);
			return cb_onFirstListItem;
		}

		/// <summary>
		/// Dispatches a Java onFirstListItem call to the managed peer's virtual method.
		/// </summary>
		static void n_OnFirstListItem (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFirstListItem ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onFirstListItem; "()V" takes nothing and returns nothing.
		/// </summary>
		static IntPtr id_onFirstListItem;
		[Register ("onFirstListItem", "()V", "GetOnFirstListItemHandler")]
		public virtual unsafe void OnFirstListItem ()
		{
			if (id_onFirstListItem == IntPtr.Zero)
				id_onFirstListItem = JNIEnv.GetMethodID (class_ref, "onFirstListItem", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onFirstListItem);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onFirstListItem", "()V"));
		}

		/// <summary>
		/// Cached callback delegate for the parameterless onLastListItem.
		/// </summary>
		static Delegate cb_onLastListItem;
#pragma warning disable 0169
		static Delegate GetOnLastListItemHandler ()
		{
			if (cb_onLastListItem == null)
				cb_onLastListItem = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLastListItem);
			return cb_onLastListItem;
		}

		/// <summary>
		/// Dispatches a Java onLastListItem call to the managed peer's virtual method.
		/// </summary>
		static void n_OnLastListItem (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLastListItem ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onLastListItem, filled on the first managed call.
		/// </summary>
		static IntPtr id_onLastListItem;
		[Register ("onLastListItem", "()V", "GetOnLastListItemHandler")]
		public virtual unsafe void OnLastListItem ()
		{
			if (id_onLastListItem == IntPtr.Zero)
				id_onLastListItem = JNIEnv.GetMethodID (class_ref, "onLastListItem", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onLastListItem);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onLastListItem", "()V"));
		}

		/// <summary>
		/// Cached callback delegate for the parameterless onListChanged.
		/// </summary>
		static Delegate cb_onListChanged;
#pragma warning disable 0169
		static Delegate GetOnListChangedHandler ()
		{
			if (cb_onListChanged == null)
				cb_onListChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnListChanged);
			return cb_onListChanged;
		}

		/// <summary>
		/// Dispatches a Java onListChanged call to the managed peer's virtual method.
		/// </summary>
		static void n_OnListChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnListChanged ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onListChanged, filled on the first managed call.
		/// </summary>
		static IntPtr id_onListChanged;
		[Register ("onListChanged", "()V", "GetOnListChangedHandler")]
		public virtual unsafe void OnListChanged ()
		{
			if (id_onListChanged == IntPtr.Zero)
				id_onListChanged = JNIEnv.GetMethodID (class_ref, "onListChanged", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onListChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onListChanged", "()V"));
		}

		/// <summary>
		/// Cached callback delegate for onMove, whose second parameter is a Java float.
		/// </summary>
		static Delegate cb_onMove_IF;
#pragma warning disable 0169
		static Delegate GetOnMove_IFHandler ()
		{
			if (cb_onMove_IF == null)
				cb_onMove_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_OnMove_IF);
			return cb_onMove_IF;
		}

		/// <summary>
		/// The Java float arrives as a C# float and is forwarded unchanged with the int to the
		/// virtual OnMove.
		/// </summary>
		static void n_OnMove_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMove (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onMove; "(IF)V" is int, float, void return.
		/// </summary>
		static IntPtr id_onMove_IF;
		[Register ("onMove", "(IF)V", "GetOnMove_IFHandler")]
		public virtual unsafe void OnMove (int p0, float p1)
		{
			if (id_onMove_IF == IntPtr.Zero)
				id_onMove_IF = JNIEnv.GetMethodID (class_ref, "onMove", "(IF)V");
			// JValue(p1) carries the float, matching the F in the descriptor. A different numeric
			// type here would not match the Java signature.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onMove_IF, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onMove", "(IF)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached callback delegate for onOpened with its int and boolean parameters.
		/// </summary>
		static Delegate cb_onOpened_IZ;
#pragma warning disable 0169
		static Delegate GetOnOpened_IZHandler ()
		{
			if (cb_onOpened_IZ == null)
				cb_onOpened_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_OnOpened_IZ);
			return cb_onOpened_IZ;
		}

		/// <summary>
		/// Resolves the managed peer and forwards both values unchanged to the virtual OnOpened.
		/// </summary>
		static void n_OnOpened_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOpened (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onOpened; "(IZ)V" is int, boolean, void return.
		/// </summary>
		static IntPtr id_onOpened_IZ;
		[Register ("onOpened", "(IZ)V", "GetOnOpened_IZHandler")]
		public virtual unsafe void OnOpened (int p0, bool p1)
		{
			if (id_onOpened_IZ == IntPtr.Zero)
				id_onOpened_IZ = JNIEnv.GetMethodID (class_ref, "onOpened", "(IZ)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onOpened_IZ, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onOpened", "(IZ)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached callback delegate for onStartClose with its int and boolean parameters.
		/// </summary>
		static Delegate cb_onStartClose_IZ;
#pragma warning disable 0169
		static Delegate GetOnStartClose_IZHandler ()
		{
			if (cb_onStartClose_IZ == null)
				cb_onStartClose_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_OnStartClose_IZ);
			return cb_onStartClose_IZ;
		}

		/// <summary>
		/// Resolves the managed peer and forwards both values unchanged to the virtual
		/// OnStartClose.
		/// </summary>
		static void n_OnStartClose_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStartClose (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onStartClose, looked up on class_ref on the first managed call.
		/// </summary>
		static IntPtr id_onStartClose_IZ;
		[Register ("onStartClose", "(IZ)V", "GetOnStartClose_IZHandler")]
		public virtual unsafe void OnStartClose (int p0, bool p1)
		{
			if (id_onStartClose_IZ == IntPtr.Zero)
				id_onStartClose_IZ = JNIEnv.GetMethodID (class_ref, "onStartClose", "(IZ)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onStartClose_IZ, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStartClose", "(IZ)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached callback delegate for onStartOpen, the only callback with three parameters: two
		/// ints and a boolean.
		/// </summary>
		static Delegate cb_onStartOpen_IIZ;
#pragma warning disable 0169
		static Delegate GetOnStartOpen_IIZHandler ()
		{
			if (cb_onStartOpen_IIZ == null)
				cb_onStartOpen_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, bool>) n_OnStartOpen_IIZ);
			return cb_onStartOpen_IIZ;
		}

		/// <summary>
		/// Forwards p0, p1 and p2 in their Java order to the virtual OnStartOpen on the resolved
		/// managed peer.
		/// </summary>
		static void n_OnStartOpen_IIZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, bool p2)
		{
			global::DalvaNix.SwipeListView.BaseSwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.BaseSwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStartOpen (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of onStartOpen; "(IIZ)V" is int, int, boolean, void return.
		/// </summary>
		static IntPtr id_onStartOpen_IIZ;
		[Register ("onStartOpen", "(IIZ)V", "GetOnStartOpen_IIZHandler")]
		public virtual unsafe void OnStartOpen (int p0, int p1, bool p2)
		{
			if (id_onStartOpen_IIZ == IntPtr.Zero)
				id_onStartOpen_IIZ = JNIEnv.GetMethodID (class_ref, "onStartOpen", "(IIZ)V");
			// The three JValue arguments must keep the order of the "(IIZ)V" descriptor.
			// Subclasses again take the nonvirtual path to the Java base implementation.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onStartOpen_IIZ, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStartOpen", "(IIZ)V"), new JValue (p0), new JValue (p1), new JValue (p2));
		}
	}
}
