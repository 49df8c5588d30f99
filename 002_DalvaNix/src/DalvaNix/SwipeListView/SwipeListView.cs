/*
 * Binds a Java swipeable list view to a managed ListView subclass. Each public method looks up its
 * JNI method id once, caches it in a static field and calls the Java method. Each one also names a
 * connector (the Get…Handler in its Register attribute) whose delegate lets Java call back into
 * the managed method, so a subclass override is reached from either side. The three events share
 * one listener implementor. It is made on the first add, installed through
 * SetSwipeListViewListener and remembered here only through a weak reference; removing the last
 * handler uninstalls and disposes it.
 */
using System;
using Android.Runtime;

namespace DalvaNix.SwipeListView {

	/// <summary>
	/// A list whose rows slide open to show the view behind them. The managed object is the list
	/// in the view tree; the Java object behind its handle does the swiping.
	/// </summary>
	[global::Android.Runtime.Register ("com/dalvanix/swipelistview/SwipeListView", DoNotGenerateAcw=true)]
	public class SwipeListView : global::Android.Widget.ListView {

		/// <summary>
		/// Swipe modes: Default (0) is what OnChangeSwipeMode answers to keep the list's mode.
		/// </summary>
		[Register ("SWIPE_MODE_DEFAULT")]
		public const int SwipeModeDefault = 0;
		/// <summary>
		/// Each value must equal the Java constant named in its Register attribute. The Java side
		/// compares against its own constants, so a number changed here would be passed through as
		/// is and mean something else there.
		/// </summary>
		[Register ("SWIPE_MODE_NONE")]
		public const int SwipeModeNone = 1;
		[Register ("SWIPE_MODE_BOTH")]
		public const int SwipeModeBoth = 2;
		[Register ("SWIPE_MODE_RIGHT")]
		public const int SwipeModeRight = 3;
		[Register ("SWIPE_MODE_LEFT")]
		public const int SwipeModeLeft = 4;

		[Register ("SWIPE_ACTION_REVEAL")]
		public const int SwipeActionReveal = 0;
		[Register ("SWIPE_ACTION_DISMISS")]
		public const int SwipeActionDismiss = 1;
		[Register ("SWIPE_ACTION_CHOICE")]
		public const int SwipeActionChoice = 2;

		/// <summary>
		/// Zero until the first read of class_ref. After that, the FindClass overload with the ref
		/// argument returns this cached handle without another lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dalvanix/swipelistview/SwipeListView", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where managed overriding begins. Each method below
		/// compares GetType() with ThresholdType to choose between a virtual and a nonvirtual JNI
		/// call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SwipeListView); }
		}

		/// <summary>
		/// The runtime uses this when it wraps a Java object that already exists; transfer says
		/// whether this peer takes over the JNI reference it is given.
		/// </summary>
		protected SwipeListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached constructor id, looked up only when the object being built is exactly a
		/// SwipeListView and not a subclass.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		/// <summary>
		/// The constructor that the layout inflater calls; the Java side reads the swipe* attributes.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public SwipeListView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the time this body runs means a Java object exists and is
			// bound to this peer. Going on would create a second Java object for the same managed
			// one.
			if (Handle != IntPtr.Zero)
				return;

			JValue[] __args = new JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A managed subclass needs its own Java class, the one generated for GetType(), so
			// creation goes by type and signature instead of SwipeListView's constructor id.
			// Otherwise the Java object would be a plain SwipeListView, and Java would never call
			// the subclass's overrides.
			if (GetType () != typeof (SwipeListView)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance only allocates. The handle is set on this peer before
				// FinishCreateInstance runs the Java constructor, so a callback made during
				// construction already finds its managed object.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// Looked up once and kept for every later instance, since a method id stays valid for
			// its class.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		/// <summary>
		/// The delegate is made at most once and kept in a static field so that it stays alive
		/// while native code can call it; the other cb_ fields below do the same for their methods.
		/// </summary>
		static Delegate cb_closeAnimate_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in CloseAnimate's Register attribute. The runtime asks for this delegate when it
		/// registers the Java class's native method, which is how Java's closeAnimate reaches
		/// managed code.
		/// </summary>
		static Delegate GetCloseAnimate_IHandler ()
		{
			if (cb_closeAnimate_I == null)
				cb_closeAnimate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CloseAnimate_I);
			return cb_closeAnimate_I;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer of the Java this without taking over
		/// the reference and calls the virtual method, so a subclass override runs; the other n_
		/// methods have the same shape.
		/// </summary>
		static void n_CloseAnimate_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::DalvaNix.SwipeListView.SwipeListView __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.SwipeListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseAnimate (position);
		}
#pragma warning restore 0169

		static IntPtr id_closeAnimate_I;
		/// <summary>
		/// Slides the row closed; it counts as closed when the animation ends.
		/// </summary>
		[Register ("closeAnimate", "(I)V", "GetCloseAnimate_IHandler")]
		public virtual unsafe void CloseAnimate (int position)
		{
			if (id_closeAnimate_I == IntPtr.Zero)
				id_closeAnimate_I = JNIEnv.GetMethodID (class_ref, "closeAnimate", "(I)V");
			// For an exact SwipeListView, a virtual call reaches the Java code directly. In a
			// subclass, the Java method is overridden to come back to managed code, so a virtual
			// call would loop back into this method. The nonvirtual call on ThresholdClass runs
			// the Java implementation itself, which is what base.CloseAnimate inside an override
			// needs.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_closeAnimate_I, new JValue (position));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeAnimate", "(I)V"), new JValue (position));
		}

		static Delegate cb_closeOpenedItems;
#pragma warning disable 0169
		static Delegate GetCloseOpenedItemsHandler ()
		{
			if (cb_closeOpenedItems == null)
				cb_closeOpenedItems = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseOpenedItems);
			return cb_closeOpenedItems;
		}

		static void n_CloseOpenedItems (IntPtr jnienv, IntPtr native__this)
		{
			global::DalvaNix.SwipeListView.SwipeListView __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.SwipeListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseOpenedItems ();
		}
#pragma warning restore 0169

		static IntPtr id_closeOpenedItems;
		/// <summary>
		/// Closes the rows that are open now; a row still opening is left alone.
		/// </summary>
		[Register ("closeOpenedItems", "()V", "GetCloseOpenedItemsHandler")]
		public virtual unsafe void CloseOpenedItems ()
		{
			if (id_closeOpenedItems == IntPtr.Zero)
				id_closeOpenedItems = JNIEnv.GetMethodID (class_ref, "closeOpenedItems", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_closeOpenedItems);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeOpenedItems", "()V"));
		}

		static Delegate cb_openAnimate_I;
#pragma warning disable 0169
		static Delegate GetOpenAnimate_IHandler ()
		{
			if (cb_openAnimate_I == null)
				cb_openAnimate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OpenAnimate_I);
			return cb_openAnimate_I;
		}

		static void n_OpenAnimate_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::DalvaNix.SwipeListView.SwipeListView __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.SwipeListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenAnimate (position);
		}
#pragma warning restore 0169

		static IntPtr id_openAnimate_I;
		/// <summary>
		/// Slides the row open; it counts as open when the animation ends.
		/// </summary>
		[Register ("openAnimate", "(I)V", "GetOpenAnimate_IHandler")]
		public virtual unsafe void OpenAnimate (int position)
		{
			if (id_openAnimate_I == IntPtr.Zero)
				id_openAnimate_I = JNIEnv.GetMethodID (class_ref, "openAnimate", "(I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_openAnimate_I, new JValue (position));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openAnimate", "(I)V"), new JValue (position));
		}

		static Delegate cb_recycle_Landroid_view_View_I;
#pragma warning disable 0169
		static Delegate GetRecycle_Landroid_view_View_IHandler ()
		{
			if (cb_recycle_Landroid_view_View_I == null)
				cb_recycle_Landroid_view_View_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_Recycle_Landroid_view_View_I);
			return cb_recycle_Landroid_view_View_I;
		}

		static void n_Recycle_Landroid_view_View_I (IntPtr jnienv, IntPtr native__this, IntPtr native_convertView, int position)
		{
			global::DalvaNix.SwipeListView.SwipeListView __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.SwipeListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The row view is resolved without taking ownership of its reference; a null handle
			// from Java gives a null view.
			global::Android.Views.View convertView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_convertView, JniHandleOwnership.DoNotTransfer);
			__this.Recycle (convertView, position);
		}
#pragma warning restore 0169

		static IntPtr id_recycle_Landroid_view_View_I;
		/// <summary>
		/// Puts a row view made for the adapter into the swipe and choice state of its position.
		/// </summary>
		[Register ("recycle", "(Landroid/view/View;I)V", "GetRecycle_Landroid_view_View_IHandler")]
		public virtual unsafe void Recycle (global::Android.Views.View convertView, int position)
		{
			// The name and JNI signature must match the Java method exactly:
			// (Landroid/view/View;I)V means a View and an int, returning void. A mismatch shows up
			// only when GetMethodID fails at the first call.
			if (id_recycle_Landroid_view_View_I == IntPtr.Zero)
				id_recycle_Landroid_view_View_I = JNIEnv.GetMethodID (class_ref, "recycle", "(Landroid/view/View;I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_recycle_Landroid_view_View_I, new JValue (convertView), new JValue (position));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "recycle", "(Landroid/view/View;I)V"), new JValue (convertView), new JValue (position));
		}

		static Delegate cb_setSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_;
#pragma warning disable 0169
		static Delegate GetSetSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_Handler ()
		{
			if (cb_setSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_ == null)
				cb_setSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_);
			return cb_setSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_;
		}

		static void n_SetSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_swipeListViewListener)
		{
			global::DalvaNix.SwipeListView.SwipeListView __this = global::Java.Lang.Object.GetObject<global::DalvaNix.SwipeListView.SwipeListView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener coming from Java may have no managed peer, so the invoker's GetObject
			// is used to get an object that implements ISwipeListViewListener before the managed
			// method is called.
			global::DalvaNix.SwipeListView.ISwipeListViewListener swipeListViewListener = (global::DalvaNix.SwipeListView.ISwipeListViewListener) global::DalvaNix.SwipeListView.ISwipeListViewListenerInvoker.GetObject (native_swipeListViewListener, JniHandleOwnership.DoNotTransfer);
			__this.SetSwipeListViewListener (swipeListViewListener);
		}
#pragma warning restore 0169

		static IntPtr id_setSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_;
		/// <summary>
		/// The one listener of the list; the events below share one listener of their own, so
		/// setting another listener silences them.
		/// </summary>
		[Register ("setSwipeListViewListener", "(Lcom/dalvanix/swipelistview/SwipeListViewListener;)V", "GetSetSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_Handler")]
		public virtual unsafe void SetSwipeListViewListener (global::DalvaNix.SwipeListView.ISwipeListViewListener swipeListViewListener)
		{
			if (id_setSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_ == IntPtr.Zero)
				id_setSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_ = JNIEnv.GetMethodID (class_ref, "setSwipeListViewListener", "(Lcom/dalvanix/swipelistview/SwipeListViewListener;)V");
			// __RemoveISwipeListViewListenerHandler passes null here when the last handler goes;
			// JValue turns it into a null Java reference.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setSwipeListViewListener_Lcom_dalvanix_swipelistview_SwipeListViewListener_, new JValue (swipeListViewListener));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSwipeListViewListener", "(Lcom/dalvanix/swipelistview/SwipeListViewListener;)V"), new JValue (swipeListViewListener));
		}

		#region "Event implementation for DalvaNix.SwipeListView.ISwipeListViewListener"
		/// <summary>
		/// This field alone does not keep the implementor alive. When Target comes back null, the
		/// next add creates and installs a fresh implementor.
		/// </summary>
		WeakReference weak_implementor_SetSwipeListViewListener;

		global::DalvaNix.SwipeListView.ISwipeListViewListenerImplementor __CreateISwipeListViewListenerImplementor ()
		{
			return new global::DalvaNix.SwipeListView.ISwipeListViewListenerImplementor (this);
		}

		/// <summary>
		/// The implementor behind the events, made and handed to SetSwipeListViewListener on the
		/// first add.
		/// </summary>
		global::DalvaNix.SwipeListView.ISwipeListViewListenerImplementor __GetISwipeListViewListenerImplementor (bool create)
		{
			// Example: the first BackViewClicked add finds no weak reference, so __impl is null
			// and create is true. An implementor is made, remembered and installed, and the event
			// then adds its handler to it. A second add finds the same implementor through Target
			// and only adds its handler.
			var __impl = weak_implementor_SetSwipeListViewListener == null ? null : (global::DalvaNix.SwipeListView.ISwipeListViewListenerImplementor) weak_implementor_SetSwipeListViewListener.Target;
			if (__impl == null && create) {
				__impl = __CreateISwipeListViewListenerImplementor ();
				weak_implementor_SetSwipeListViewListener = new WeakReference (__impl, true);
				SetSwipeListViewListener (__impl);
			}
			return __impl;
		}

		/// <summary>
		/// Removes a handler; once the implementor holds none, the list is left without a listener.
		/// </summary>
		void __RemoveISwipeListViewListenerHandler (Action<global::DalvaNix.SwipeListView.ISwipeListViewListenerImplementor> remove)
		{
			// With create false, removing a handler when no implementor exists does nothing and
			// installs no listener.
			var __impl = __GetISwipeListViewListenerImplementor (false);
			if (__impl == null)
				return;
			remove (__impl);
			// The check comes after the removal, so removing the last handler of any of the three
			// events clears the Java listener, forgets the implementor and disposes it. The
			// listener is cleared before Dispose so the list is not left pointing at a released
			// peer. The next add starts over.
			if (global::DalvaNix.SwipeListView.ISwipeListViewListenerImplementor.__IsEmpty (__impl)) {
				SetSwipeListViewListener (null);
				weak_implementor_SetSwipeListViewListener = null;
				__impl.Dispose ();
			}
		}

		/// <summary>
		/// Adding a handler installs the shared implementor as the list's listener when none is
		/// remembered, replacing any listener set earlier through SetSwipeListViewListener.
		/// </summary>
		public event EventHandler<global::DalvaNix.SwipeListView.SwipeListViewClickedEventArgs> BackViewClicked {
			add {
				__GetISwipeListViewListenerImplementor (true).OnClickBackViewHandler += value;
			}
			remove {
				// The lambda runs only when an implementor exists, and it gets that same
				// implementor, so the removal and the emptiness check act on one object.
				__RemoveISwipeListViewListenerHandler (__h => __h.OnClickBackViewHandler -= value);
			}
		}

		public event EventHandler<global::DalvaNix.SwipeListView.SwipeListViewClickedEventArgs> FrontViewClicked {
			add {
				__GetISwipeListViewListenerImplementor (true).OnClickFrontViewHandler += value;
			}
			remove {
				__RemoveISwipeListViewListenerHandler (__h => __h.OnClickFrontViewHandler -= value);
			}
		}

		public event EventHandler<global::DalvaNix.SwipeListView.SwipeListViewOpenStartedEventArgs> ItemOpenStarted {
			add {
				__GetISwipeListViewListenerImplementor (true).OnStartOpenHandler += value;
			}
			remove {
				__RemoveISwipeListViewListenerHandler (__h => __h.OnStartOpenHandler -= value);
			}
		}
		#endregion
	}
}
