/*
 * Wraps a Java object that implements com.dalvanix.swipelistview.SwipeListViewListener so managed
 * code can use it as an ISwipeListViewListener, and also supplies static entry points that let
 * Java call into a managed implementation. Going from managed code to Java, the constructor
 * validates the handle and keeps a global reference to the object's runtime class. Each interface
 * method then looks up its JNI method ID on that class the first time it runs, caches it in an
 * instance field and calls through JNIEnv. Going from Java to managed code, each Get...Handler
 * method builds one static delegate around an n_ method, which finds the managed listener behind
 * the native handle and forwards the arguments. The class reference must stay valid until Dispose,
 * because every method ID lookup uses it.
 */
using System;
using Android.Runtime;

namespace DalvaNix.SwipeListView {
	[global::Android.Runtime.Register ("com/dalvanix/swipelistview/SwipeListViewListener", DoNotGenerateAcw=true)]
	internal class ISwipeListViewListenerInvoker : global::Java.Lang.Object, global::DalvaNix.SwipeListView.ISwipeListViewListener {

		/// <summary>
		/// Resolved once when the type is initialized and shared by all instances. It is used only
		/// by Validate for the instance-of check, not for method lookups.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/dalvanix/swipelistview/SwipeListViewListener");
		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which may be a subclass of
		/// the interface's class. This instance owns it and releases it in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the handle back typed as ISwipeListViewListener.
		/// transfer states whether the given reference is taken over.
		/// </summary>
		public static new global::DalvaNix.SwipeListView.ISwipeListViewListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle whose object does not implement the
		/// Java interface throws InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dalvanix.swipelistview.SwipeListViewListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the reset to zero make a second Dispose harmless for the class
			// reference, instead of deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISwipeListViewListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports this wrapper's runtime class and managed type to the base Java.Lang.Object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISwipeListViewListenerInvoker); }
		}

		/// <summary>
		/// Shared by all instances, built on first request and reused after that.
		/// </summary>
		static Delegate cb_onChangeSwipeMode_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that marshals a Java onChangeSwipeMode(int) call into
		/// n_OnChangeSwipeMode_I. The same pattern repeats for each callback below.
		/// </summary>
		static Delegate GetOnChangeSwipeMode_IHandler ()
		{
			if (cb_onChangeSwipeMode_I == null)
				cb_onChangeSwipeMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_OnChangeSwipeMode_I);
			return cb_onChangeSwipeMode_I;
		}

		/// <summary>
		/// Finds the managed object behind native__this without taking ownership of the reference
		/// (DoNotTransfer), then returns its int result to Java unchanged.
		/// </summary>
		static int n_OnChangeSwipeMode_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnChangeSwipeMode (position);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_onChangeSwipeMode_I;
		public unsafe int OnChangeSwipeMode (int position)
		{
			// Looked up on class_ref with JNI signature (I)I, meaning one int argument and an int
			// result, so only the first call pays for the lookup.
			if (id_onChangeSwipeMode_I == IntPtr.Zero)
				id_onChangeSwipeMode_I = JNIEnv.GetMethodID (class_ref, "onChangeSwipeMode", "(I)I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_onChangeSwipeMode_I, new JValue (position));
		}

		static Delegate cb_onChoiceChanged_IZ;
#pragma warning disable 0169
		static Delegate GetOnChoiceChanged_IZHandler ()
		{
			if (cb_onChoiceChanged_IZ == null)
				cb_onChoiceChanged_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_OnChoiceChanged_IZ);
			return cb_onChoiceChanged_IZ;
		}

		static void n_OnChoiceChanged_IZ (IntPtr jnienv, IntPtr native__this, int position, bool selected)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChoiceChanged (position, selected);
		}
#pragma warning restore 0169

		IntPtr id_onChoiceChanged_IZ;
		public unsafe void OnChoiceChanged (int position, bool selected)
		{
			if (id_onChoiceChanged_IZ == IntPtr.Zero)
				id_onChoiceChanged_IZ = JNIEnv.GetMethodID (class_ref, "onChoiceChanged", "(IZ)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onChoiceChanged_IZ, new JValue (position), new JValue (selected));
		}

		static Delegate cb_onChoiceEnded;
#pragma warning disable 0169
		static Delegate GetOnChoiceEndedHandler ()
		{
			if (cb_onChoiceEnded == null)
				cb_onChoiceEnded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnChoiceEnded);
			return cb_onChoiceEnded;
		}

		static void n_OnChoiceEnded (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChoiceEnded ();
		}
#pragma warning restore 0169

		IntPtr id_onChoiceEnded;
		public unsafe void OnChoiceEnded ()
		{
			if (id_onChoiceEnded == IntPtr.Zero)
				id_onChoiceEnded = JNIEnv.GetMethodID (class_ref, "onChoiceEnded", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onChoiceEnded);
		}

		static Delegate cb_onChoiceStarted;
#pragma warning disable 0169
		static Delegate GetOnChoiceStartedHandler ()
		{
			if (cb_onChoiceStarted == null)
				cb_onChoiceStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnChoiceStarted);
			return cb_onChoiceStarted;
		}

		static void n_OnChoiceStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnChoiceStarted ();
		}
#pragma warning restore 0169

		IntPtr id_onChoiceStarted;
		public unsafe void OnChoiceStarted ()
		{
			if (id_onChoiceStarted == IntPtr.Zero)
				id_onChoiceStarted = JNIEnv.GetMethodID (class_ref, "onChoiceStarted", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onChoiceStarted);
		}

		static Delegate cb_onClickBackView_I;
#pragma warning disable 0169
		static Delegate GetOnClickBackView_IHandler ()
		{
			if (cb_onClickBackView_I == null)
				cb_onClickBackView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnClickBackView_I);
			return cb_onClickBackView_I;
		}

		static void n_OnClickBackView_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClickBackView (position);
		}
#pragma warning restore 0169

		IntPtr id_onClickBackView_I;
		public unsafe void OnClickBackView (int position)
		{
			if (id_onClickBackView_I == IntPtr.Zero)
				id_onClickBackView_I = JNIEnv.GetMethodID (class_ref, "onClickBackView", "(I)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onClickBackView_I, new JValue (position));
		}

		static Delegate cb_onClickFrontView_I;
#pragma warning disable 0169
		static Delegate GetOnClickFrontView_IHandler ()
		{
			if (cb_onClickFrontView_I == null)
				cb_onClickFrontView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnClickFrontView_I);
			return cb_onClickFrontView_I;
		}

		static void n_OnClickFrontView_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClickFrontView (position);
		}
#pragma warning restore 0169

		IntPtr id_onClickFrontView_I;
		public unsafe void OnClickFrontView (int position)
		{
			if (id_onClickFrontView_I == IntPtr.Zero)
				id_onClickFrontView_I = JNIEnv.GetMethodID (class_ref, "onClickFrontView", "(I)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onClickFrontView_I, new JValue (position));
		}

		static Delegate cb_onClosed_IZ;
#pragma warning disable 0169
		static Delegate GetOnClosed_IZHandler ()
		{
			if (cb_onClosed_IZ == null)
				cb_onClosed_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_OnClosed_IZ);
			return cb_onClosed_IZ;
		}

		static void n_OnClosed_IZ (IntPtr jnienv, IntPtr native__this, int position, bool selected)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClosed (position, selected);
		}
#pragma warning restore 0169

		IntPtr id_onClosed_IZ;
		public unsafe void OnClosed (int position, bool selected)
		{
			if (id_onClosed_IZ == IntPtr.Zero)
				id_onClosed_IZ = JNIEnv.GetMethodID (class_ref, "onClosed", "(IZ)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onClosed_IZ, new JValue (position), new JValue (selected));
		}

		static Delegate cb_onDismiss_arrayI;
#pragma warning disable 0169
		static Delegate GetOnDismiss_arrayIHandler ()
		{
			if (cb_onDismiss_arrayI == null)
				cb_onDismiss_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDismiss_arrayI);
			return cb_onDismiss_arrayI;
		}

		/// <summary>
		/// Java passes the array as a handle, and GetArray copies its elements into a new managed
		/// int[].
		/// </summary>
		static void n_OnDismiss_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_reverseSortedPositions)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int[] reverseSortedPositions = (int[]) JNIEnv.GetArray (native_reverseSortedPositions, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.OnDismiss (reverseSortedPositions);
			// Handlers may change the managed array, so its contents are written back into the
			// Java array after the call. For example, if a handler sets element 0 from 5 to 7,
			// Java sees 7 once this returns.
			if (reverseSortedPositions != null)
				JNIEnv.CopyArray (reverseSortedPositions, native_reverseSortedPositions);
		}
#pragma warning restore 0169

		IntPtr id_onDismiss_arrayI;
		public unsafe void OnDismiss (int[] reverseSortedPositions)
		{
			if (id_onDismiss_arrayI == IntPtr.Zero)
				id_onDismiss_arrayI = JNIEnv.GetMethodID (class_ref, "onDismiss", "([I)V");
			// Copies the managed array into a new Java int[] local reference, which is passed as
			// the single argument.
			IntPtr native_reverseSortedPositions = JNIEnv.NewArray (reverseSortedPositions);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDismiss_arrayI, new JValue (native_reverseSortedPositions));
			// After the Java call, any changes Java made are copied back into the caller's array
			// and the local reference is released. Both steps are skipped when the caller passed
			// null.
			if (reverseSortedPositions != null) {
				JNIEnv.CopyArray (native_reverseSortedPositions, reverseSortedPositions);
				JNIEnv.DeleteLocalRef (native_reverseSortedPositions);
			}
		}

		static Delegate cb_onFirstListItem;
#pragma warning disable 0169
		static Delegate GetOnFirstListItemHandler ()
		{
			if (cb_onFirstListItem == null)
				cb_onFirstListItem = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFirstListItem);
			return cb_onFirstListItem;
		}

		static void n_OnFirstListItem (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFirstListItem ();
		}
#pragma warning restore 0169

		IntPtr id_onFirstListItem;
		public unsafe void OnFirstListItem ()
		{
			if (id_onFirstListItem == IntPtr.Zero)
				id_onFirstListItem = JNIEnv.GetMethodID (class_ref, "onFirstListItem", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFirstListItem);
		}

		static Delegate cb_onLastListItem;
#pragma warning disable 0169
		static Delegate GetOnLastListItemHandler ()
		{
			if (cb_onLastListItem == null)
				cb_onLastListItem = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLastListItem);
			return cb_onLastListItem;
		}

		static void n_OnLastListItem (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLastListItem ();
		}
#pragma warning restore 0169

		IntPtr id_onLastListItem;
		public unsafe void OnLastListItem ()
		{
			if (id_onLastListItem == IntPtr.Zero)
				id_onLastListItem = JNIEnv.GetMethodID (class_ref, "onLastListItem", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLastListItem);
		}

		static Delegate cb_onListChanged;
#pragma warning disable 0169
		static Delegate GetOnListChangedHandler ()
		{
			if (cb_onListChanged == null)
				cb_onListChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnListChanged);
			return cb_onListChanged;
		}

		static void n_OnListChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnListChanged ();
		}
#pragma warning restore 0169

		IntPtr id_onListChanged;
		public unsafe void OnListChanged ()
		{
			if (id_onListChanged == IntPtr.Zero)
				id_onListChanged = JNIEnv.GetMethodID (class_ref, "onListChanged", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onListChanged);
		}

		static Delegate cb_onMove_IF;
#pragma warning disable 0169
		static Delegate GetOnMove_IFHandler ()
		{
			if (cb_onMove_IF == null)
				cb_onMove_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_OnMove_IF);
			return cb_onMove_IF;
		}

		static void n_OnMove_IF (IntPtr jnienv, IntPtr native__this, int position, float x)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMove (position, x);
		}
#pragma warning restore 0169

		IntPtr id_onMove_IF;
		public unsafe void OnMove (int position, float x)
		{
			// For OnMove(3, 12.5f), the first call looks up onMove with (IF)V and then passes 3
			// and 12.5 as two JValues. Later calls reuse the cached ID.
			if (id_onMove_IF == IntPtr.Zero)
				id_onMove_IF = JNIEnv.GetMethodID (class_ref, "onMove", "(IF)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMove_IF, new JValue (position), new JValue (x));
		}

		static Delegate cb_onOpened_IZ;
#pragma warning disable 0169
		static Delegate GetOnOpened_IZHandler ()
		{
			if (cb_onOpened_IZ == null)
				cb_onOpened_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_OnOpened_IZ);
			return cb_onOpened_IZ;
		}

		static void n_OnOpened_IZ (IntPtr jnienv, IntPtr native__this, int position, bool toRight)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOpened (position, toRight);
		}
#pragma warning restore 0169

		IntPtr id_onOpened_IZ;
		public unsafe void OnOpened (int position, bool toRight)
		{
			if (id_onOpened_IZ == IntPtr.Zero)
				id_onOpened_IZ = JNIEnv.GetMethodID (class_ref, "onOpened", "(IZ)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOpened_IZ, new JValue (position), new JValue (toRight));
		}

		static Delegate cb_onStartClose_IZ;
#pragma warning disable 0169
		static Delegate GetOnStartClose_IZHandler ()
		{
			if (cb_onStartClose_IZ == null)
				cb_onStartClose_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_OnStartClose_IZ);
			return cb_onStartClose_IZ;
		}

		static void n_OnStartClose_IZ (IntPtr jnienv, IntPtr native__this, int position, bool right)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStartClose (position, right);
		}
#pragma warning restore 0169

		IntPtr id_onStartClose_IZ;
		public unsafe void OnStartClose (int position, bool right)
		{
			if (id_onStartClose_IZ == IntPtr.Zero)
				id_onStartClose_IZ = JNIEnv.GetMethodID (class_ref, "onStartClose", "(IZ)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStartClose_IZ, new JValue (position), new JValue (right));
		}

		static Delegate cb_onStartOpen_IIZ;
#pragma warning disable 0169
		static Delegate GetOnStartOpen_IIZHandler ()
		{
			if (cb_onStartOpen_IIZ == null)
				cb_onStartOpen_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, bool>) n_OnStartOpen_IIZ);
			return cb_onStartOpen_IIZ;
		}

		/// <summary>
		/// action is forwarded as a raw int with no checks, next to position and right.
		/// </summary>
		static void n_OnStartOpen_IIZ (IntPtr jnienv, IntPtr native__this, int position, int action, bool right)
		{
			global::DalvaNix.SwipeListView.ISwipeListViewListener __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.ISwipeListViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStartOpen (position, action, right);
		}
#pragma warning restore 0169

		IntPtr id_onStartOpen_IIZ;
		public unsafe void OnStartOpen (int position, int action, bool right)
		{
			// (IIZ)V matches the three arguments in order: position and action as ints, right as a
			// boolean.
			if (id_onStartOpen_IIZ == IntPtr.Zero)
				id_onStartOpen_IIZ = JNIEnv.GetMethodID (class_ref, "onStartOpen", "(IIZ)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStartOpen_IIZ, new JValue (position), new JValue (action), new JValue (right));
		}

	}
}
