/*
 * Wraps the Java class com/dalvanix/swipelistview/SwipeListViewTouchListener and its inner class
 * PendingDismissData. C# code can create them, call their methods and fields over JNI, and
 * override the virtual members. Each wrapped member looks up its JNI method or field ID once,
 * keeps it in a static field, and uses it on the Java object behind Handle. A call is virtual when
 * the managed object is exactly the wrapped type, and nonvirtual on the Java class when it is a C#
 * subclass. For overridable members, a handler getter named in Register lets Java calls reach an
 * n_ method, which invokes the virtual member.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.Lang;

namespace DalvaNix.SwipeListView
{
    /// <summary>
    /// Register maps this class to the named Java class. DoNotGenerateAcw tells the Android tooling
    /// not to produce a Java wrapper class for it, so the existing Java class is what JNI calls
    /// reach. Implementing View.IOnTouchListener lets an instance be passed where Android expects a
    /// touch listener, with OnTouch forwarded to the Java code.
    /// </summary>
    [Register ("com/dalvanix/swipelistview/SwipeListViewTouchListener", DoNotGenerateAcw = true)]
    public class SwipeListViewTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        /// <summary>
        /// Holds the JNI class reference after the first lookup and stays IntPtr.Zero until
        /// class_ref is first read. It is shared by every instance and, being internal, by other
        /// code in this assembly.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each read passes the cached handle by reference, so FindClass looks the class up only
        /// while the handle is still zero and afterwards returns the stored one. Every method ID
        /// lookup below goes through this property, so it must succeed before any member can be
        /// called.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/dalvanix/swipelistview/SwipeListViewTouchListener", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType together decide, in every member below, whether a call
        /// dispatches virtually or is pinned to this Java class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared against GetType() in each member. Equal means the object is exactly this
        /// wrapper; anything else means a C# subclass.
        /// </summary>
        protected override Type ThresholdType {
            get { return typeof (SwipeListViewTouchListener); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer argument
        /// says whether this wrapper takes over the given reference or leaves it with the caller,
        /// and no Java constructor runs here.
        /// </summary>
        protected SwipeListViewTouchListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached JNI ID of the Java constructor that takes a SwipeListView and two ints. It stays
        /// zero until the first construction of an exact SwipeListViewTouchListener.
        /// </summary>
        static IntPtr id_ctor_Lcom_dalvanix_swipelistview_SwipeListView_II;
        /// <summary>
        /// The empty third argument means no handler is registered, so the constructor cannot be
        /// overridden from Java and runs only from C# into Java.
        /// </summary>
        [Register (".ctor", "(Lcom/dalvanix/swipelistview/SwipeListView;II)V", "")]
        public SwipeListViewTouchListener (SwipeListView p0, int p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle present at this point belongs to a Java object already tied to this
            // wrapper, so the constructor returns instead of creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // The same three arguments are packed twice below: once for allocating the object and
            // once for running its Java constructor.
            JValue[] __args;
            // A C# subclass needs the Java class registered for that subclass rather than this
            // one. The object is therefore created from the managed type and a signature string,
            // so that Java calls on it can reach the subclass's overrides.
            if (GetType () != typeof (SwipeListViewTouchListener)) {
                __args = new JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                // StartCreateInstance only allocates the Java object. SetHandle binds it to this
                // wrapper before FinishCreateInstance runs the Java constructor, so any callback
                // the constructor makes already finds this managed object. TransferLocalRef hands
                // the returned local reference to the wrapper.
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/dalvanix/swipelistview/SwipeListView;II)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                __args = new JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                // Runs the Java constructor on the object allocated above with the same p0, p1 and
                // p2. The return that follows skips the exact-type path below.
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/dalvanix/swipelistview/SwipeListView;II)V", __args);
                return;
            }

            // The exact-type path uses the constructor ID on class_ref. The ID is looked up once
            // and reused for every later instance.
            if (id_ctor_Lcom_dalvanix_swipelistview_SwipeListView_II == IntPtr.Zero)
                id_ctor_Lcom_dalvanix_swipelistview_SwipeListView_II = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/dalvanix/swipelistview/SwipeListView;II)V");
            __args = new JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            // Same two-step creation as the subclass path, but it goes by class reference and
            // method ID instead of type and signature string.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_dalvanix_swipelistview_SwipeListView_II, __args),
                    JniHandleOwnership.TransferLocalRef);
            __args = new JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_dalvanix_swipelistview_SwipeListView_II, __args);
        }

        /// <summary>
        /// Delegate cache for calls from Java into getCountSelected. It stays null until the
        /// runtime first asks for the handler.
        /// </summary>
        static Delegate cb_getCountSelected;
        /// <summary>
        /// Named in the Register attribute on CountSelected, so the runtime calls it when binding
        /// the Java methods of a C# subclass. CreateDelegate wraps n_GetCountSelected for use as a
        /// JNI native method, and the result is cached.
        /// </summary>
        static Delegate GetGetCountSelectedHandler ()
        {
            if (cb_getCountSelected == null)
                cb_getCountSelected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCountSelected);
            return cb_getCountSelected;
        }

        /// <summary>
        /// Entry point for Java. It finds the managed object that owns native__this, using
        /// DoNotTransfer because the reference belongs to the JNI call, then reads the virtual
        /// property so a subclass override supplies the int.
        /// </summary>
        static int n_GetCountSelected (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CountSelected;
        }

        /// <summary>
        /// Cached method ID of getCountSelected()I, looked up on the first read of CountSelected.
        /// </summary>
        static IntPtr id_getCountSelected;
        protected virtual int CountSelected {
            [Register ("getCountSelected", "()I", "GetGetCountSelectedHandler")]
            get {
                // The lookup happens only once; a zero ID means it has not been made yet.
                if (id_getCountSelected == IntPtr.Zero)
                    id_getCountSelected = JNIEnv.GetMethodID (class_ref, "getCountSelected", "()I");
                // The exact type calls through the cached ID virtually. A subclass calls
                // nonvirtually on ThresholdClass, because a virtual call would reach the
                // subclass's Java override, route back through n_GetCountSelected, and make
                // base.CountSelected inside an override call itself forever. The nonvirtual path
                // looks up its ID on every call.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getCountSelected);
                else
                    return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCountSelected", "()I"));
            }
        }

        /// <summary>
        /// Cached callback delegate for isListViewMoving, filled on the first request to
        /// GetIsListViewMovingHandler.
        /// </summary>
        static Delegate cb_isListViewMoving;
        static Delegate GetIsListViewMovingHandler ()
        {
            if (cb_isListViewMoving == null)
                cb_isListViewMoving = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsListViewMoving);
            return cb_isListViewMoving;
        }

        /// <summary>
        /// Call from Java into managed code: resolves the owning wrapper from native__this and
        /// returns the virtual IsListViewMoving, so a C# override answers Java's
        /// isListViewMoving().
        /// </summary>
        static bool n_IsListViewMoving (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsListViewMoving;
        }

        /// <summary>
        /// JNI ID for isListViewMoving()Z. The Z marks a Java boolean, which CallBooleanMethod
        /// returns as a C# bool.
        /// </summary>
        static IntPtr id_isListViewMoving;
        /// <summary>
        /// Public and virtual, so a C# subclass may override it. Java then sees the override
        /// through the handler above.
        /// </summary>
        public virtual bool IsListViewMoving {
            [Register ("isListViewMoving", "()Z", "GetIsListViewMovingHandler")]
            get {
                if (id_isListViewMoving == IntPtr.Zero)
                    id_isListViewMoving = JNIEnv.GetMethodID (class_ref, "isListViewMoving", "()Z");
                // Pins the call to this Java class for subclasses, as in CountSelected, so
                // base.IsListViewMoving inside an override reaches the Java code rather than
                // itself.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isListViewMoving);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isListViewMoving", "()Z"));
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to isSwipeEnabled, created once and then reused.
        /// </summary>
        static Delegate cb_isSwipeEnabled;
        static Delegate GetIsSwipeEnabledHandler ()
        {
            if (cb_isSwipeEnabled == null)
                cb_isSwipeEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSwipeEnabled);
            return cb_isSwipeEnabled;
        }

        /// <summary>
        /// Unwraps native__this without taking ownership and returns the managed IsSwipeEnabled,
        /// which may be a subclass override.
        /// </summary>
        static bool n_IsSwipeEnabled (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsSwipeEnabled;
        }

        static IntPtr id_isSwipeEnabled;
        /// <summary>
        /// Protected, so only subclasses read it from C#. The Java side still reaches an override
        /// through GetIsSwipeEnabledHandler.
        /// </summary>
        protected virtual bool IsSwipeEnabled {
            [Register ("isSwipeEnabled", "()Z", "GetIsSwipeEnabledHandler")]
            get {
                if (id_isSwipeEnabled == IntPtr.Zero)
                    id_isSwipeEnabled = JNIEnv.GetMethodID (class_ref, "isSwipeEnabled", "()Z");
                // Virtual call for the exact wrapper, and a nonvirtual call fixed to
                // ThresholdClass for subclasses.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallBooleanMethod (Handle, id_isSwipeEnabled);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSwipeEnabled", "()Z"));
            }
        }

        /// <summary>
        /// Cached delegate for getPositionsSelected, whose managed side has to turn a C# list back
        /// into a Java List.
        /// </summary>
        static Delegate cb_getPositionsSelected;
        static Delegate GetGetPositionsSelectedHandler ()
        {
            if (cb_getPositionsSelected == null)
                cb_getPositionsSelected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPositionsSelected);
            return cb_getPositionsSelected;
        }

        /// <summary>
        /// ToLocalJniHandle converts the IList from PositionsSelected into a Java list and returns
        /// a local reference that JNI hands back to the Java caller.
        /// </summary>
        static IntPtr n_GetPositionsSelected (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Java.Lang.Integer>.ToLocalJniHandle (__this.PositionsSelected);
        }

        /// <summary>
        /// JNI ID for getPositionsSelected, which is declared to return java.util.List.
        /// </summary>
        static IntPtr id_getPositionsSelected;
        protected virtual IList<Java.Lang.Integer> PositionsSelected {
            [Register ("getPositionsSelected", "()Ljava/util/List;", "GetGetPositionsSelectedHandler")]
            get {
                if (id_getPositionsSelected == IntPtr.Zero)
                    id_getPositionsSelected = JNIEnv.GetMethodID (class_ref, "getPositionsSelected", "()Ljava/util/List;");
                // FromJniHandle wraps the returned Java List as an IList of Java.Lang.Integer, and
                // TransferLocalRef makes the wrapper take over the local reference. The elements
                // stay Java Integer objects, not C# ints.
                if (GetType () == ThresholdType)
                    return JavaList<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getPositionsSelected), JniHandleOwnership.TransferLocalRef);
                else
                    return JavaList<Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPositionsSelected", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getSwipeActionLeft.
        /// </summary>
        static Delegate cb_getSwipeActionLeft;
        static Delegate GetGetSwipeActionLeftHandler ()
        {
            if (cb_getSwipeActionLeft == null)
                cb_getSwipeActionLeft = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSwipeActionLeft);
            return cb_getSwipeActionLeft;
        }

        /// <summary>
        /// Returns the managed SwipeActionLeft getter, so a C# override of the property also
        /// answers Java's getter.
        /// </summary>
        static int n_GetSwipeActionLeft (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SwipeActionLeft;
        }

        /// <summary>
        /// Separate delegate cache for the setter, because getSwipeActionLeft and
        /// setSwipeActionLeft are two Java methods with separate handlers. It is an Action because
        /// the Java setter returns void.
        /// </summary>
        static Delegate cb_setSwipeActionLeft_I;
        static Delegate GetSetSwipeActionLeft_IHandler ()
        {
            if (cb_setSwipeActionLeft_I == null)
                cb_setSwipeActionLeft_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSwipeActionLeft_I);
            return cb_setSwipeActionLeft_I;
        }

        /// <summary>
        /// Called from Java's setSwipeActionLeft(int). Assigning the property runs the managed
        /// setter, including any override.
        /// </summary>
        static void n_SetSwipeActionLeft_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SwipeActionLeft = p0;
        }

        /// <summary>
        /// The getter and the setter each keep their own cached ID, since they are distinct Java
        /// methods.
        /// </summary>
        static IntPtr id_getSwipeActionLeft;
        static IntPtr id_setSwipeActionLeft_I;
        public virtual int SwipeActionLeft {
            [Register ("getSwipeActionLeft", "()I", "GetGetSwipeActionLeftHandler")]
            get {
                if (id_getSwipeActionLeft == IntPtr.Zero)
                    id_getSwipeActionLeft = JNIEnv.GetMethodID (class_ref, "getSwipeActionLeft", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getSwipeActionLeft);
                else
                    return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSwipeActionLeft", "()I"));
            }
            [Register ("setSwipeActionLeft", "(I)V", "GetSetSwipeActionLeft_IHandler")]
            set {
                if (id_setSwipeActionLeft_I == IntPtr.Zero)
                    id_setSwipeActionLeft_I = JNIEnv.GetMethodID (class_ref, "setSwipeActionLeft", "(I)V");
                // The argument array is built before the dispatch choice, so both branches pass
                // the same value.
                JValue[] __args = new JValue [1];
                __args [0] = new JValue (value);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setSwipeActionLeft_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSwipeActionLeft", "(I)V"), __args);
            }
        }

        /// <summary>
        /// Cached getter delegate for getSwipeActionRight, laid out like the left-side member
        /// above.
        /// </summary>
        static Delegate cb_getSwipeActionRight;
        static Delegate GetGetSwipeActionRightHandler ()
        {
            if (cb_getSwipeActionRight == null)
                cb_getSwipeActionRight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSwipeActionRight);
            return cb_getSwipeActionRight;
        }

        /// <summary>
        /// Reads the managed SwipeActionRight for a Java caller.
        /// </summary>
        static int n_GetSwipeActionRight (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SwipeActionRight;
        }

        /// <summary>
        /// Setter delegate, kept apart from the getter's.
        /// </summary>
        static Delegate cb_setSwipeActionRight_I;
        static Delegate GetSetSwipeActionRight_IHandler ()
        {
            if (cb_setSwipeActionRight_I == null)
                cb_setSwipeActionRight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSwipeActionRight_I);
            return cb_setSwipeActionRight_I;
        }

        /// <summary>
        /// Forwards Java's int argument into the managed setter.
        /// </summary>
        static void n_SetSwipeActionRight_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SwipeActionRight = p0;
        }

        static IntPtr id_getSwipeActionRight;
        static IntPtr id_setSwipeActionRight_I;
        public virtual int SwipeActionRight {
            [Register ("getSwipeActionRight", "()I", "GetGetSwipeActionRightHandler")]
            get {
                if (id_getSwipeActionRight == IntPtr.Zero)
                    id_getSwipeActionRight = JNIEnv.GetMethodID (class_ref, "getSwipeActionRight", "()I");
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getSwipeActionRight);
                else
                    return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSwipeActionRight", "()I"));
            }
            [Register ("setSwipeActionRight", "(I)V", "GetSetSwipeActionRight_IHandler")]
            set {
                if (id_setSwipeActionRight_I == IntPtr.Zero)
                    id_setSwipeActionRight_I = JNIEnv.GetMethodID (class_ref, "setSwipeActionRight", "(I)V");
                // The value goes into a one-element JValue array, the form in which the JNI call
                // methods take arguments.
                JValue[] __args = new JValue [1];
                __args [0] = new JValue (value);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setSwipeActionRight_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSwipeActionRight", "(I)V"), __args);
            }
        }

        /// <summary>
        /// Delegate cache for Java calls to closeAnimate(int).
        /// </summary>
        static Delegate cb_closeAnimate_I;
        static Delegate GetCloseAnimate_IHandler ()
        {
            if (cb_closeAnimate_I == null)
                cb_closeAnimate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CloseAnimate_I);
            return cb_closeAnimate_I;
        }

        /// <summary>
        /// Gives a C# override of CloseAnimate the int that Java passed.
        /// </summary>
        static void n_CloseAnimate_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CloseAnimate (p0);
        }

        /// <summary>
        /// JNI ID for closeAnimate(I)V, looked up on the first managed call.
        /// </summary>
        static IntPtr id_closeAnimate_I;
        /// <summary>
        /// Protected virtual, so subclasses can override it, and base.CloseAnimate(p0) then runs
        /// the Java code through the nonvirtual branch.
        /// </summary>
        [Register ("closeAnimate", "(I)V", "GetCloseAnimate_IHandler")]
        protected virtual void CloseAnimate (int p0)
        {
            if (id_closeAnimate_I == IntPtr.Zero)
                id_closeAnimate_I = JNIEnv.GetMethodID (class_ref, "closeAnimate", "(I)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_closeAnimate_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeAnimate", "(I)V"), __args);
        }

        /// <summary>
        /// The delegate is a Func with an int result because dismiss is declared (I)I: one Java int
        /// in, one out.
        /// </summary>
        static Delegate cb_dismiss_I;
        static Delegate GetDismiss_IHandler ()
        {
            if (cb_dismiss_I == null)
                cb_dismiss_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Dismiss_I);
            return cb_dismiss_I;
        }

        /// <summary>
        /// Returns whatever the managed Dismiss returns to the Java caller as an int.
        /// </summary>
        static int n_Dismiss_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Dismiss (p0);
        }

        /// <summary>
        /// JNI ID for dismiss(I)I.
        /// </summary>
        static IntPtr id_dismiss_I;
        [Register ("dismiss", "(I)I", "GetDismiss_IHandler")]
        protected virtual int Dismiss (int p0)
        {
            if (id_dismiss_I == IntPtr.Zero)
                id_dismiss_I = JNIEnv.GetMethodID (class_ref, "dismiss", "(I)I");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            // The int result of the Java call is returned unchanged in both branches.
            if (GetType () == ThresholdType)
                return JNIEnv.CallIntMethod (Handle, id_dismiss_I, __args);
            else
                return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dismiss", "(I)I"), __args);
        }

        /// <summary>
        /// ID of a static method, so it comes from GetStaticMethodID and is never dispatched
        /// virtually.
        /// </summary>
        static IntPtr id_enableDisableViewGroup_Landroid_view_ViewGroup_Z;
        /// <summary>
        /// Empty handler name on a static method: there is nothing to override and no callback from
        /// Java into C#.
        /// </summary>
        [Register ("enableDisableViewGroup", "(Landroid/view/ViewGroup;Z)V", "")]
        public static void EnableDisableViewGroup (ViewGroup p0, bool p1)
        {
            if (id_enableDisableViewGroup_Landroid_view_ViewGroup_Z == IntPtr.Zero)
                id_enableDisableViewGroup_Landroid_view_ViewGroup_Z = JNIEnv.GetStaticMethodID (class_ref, "enableDisableViewGroup", "(Landroid/view/ViewGroup;Z)V");
            // Called on the class reference rather than an instance, so no Handle is needed. p0
            // and p1 are passed as a ViewGroup and a Java boolean.
            JNIEnv.CallStaticVoidMethod (class_ref, id_enableDisableViewGroup_Landroid_view_ViewGroup_Z, new JValue [] { new JValue (p0), new JValue (p1) });
        }

        /// <summary>
        /// Delegate cache for handlerPendingDismisses(int).
        /// </summary>
        static Delegate cb_handlerPendingDismisses_I;
        static Delegate GetHandlerPendingDismisses_IHandler ()
        {
            if (cb_handlerPendingDismisses_I == null)
                cb_handlerPendingDismisses_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_HandlerPendingDismisses_I);
            return cb_handlerPendingDismisses_I;
        }

        /// <summary>
        /// Hands the Java int argument to the managed HandlerPendingDismisses.
        /// </summary>
        static void n_HandlerPendingDismisses_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HandlerPendingDismisses (p0);
        }

        static IntPtr id_handlerPendingDismisses_I;
        /// <summary>
        /// Protected virtual, so a subclass override receives calls made from Java through the
        /// handler above.
        /// </summary>
        [Register ("handlerPendingDismisses", "(I)V", "GetHandlerPendingDismisses_IHandler")]
        protected virtual void HandlerPendingDismisses (int p0)
        {
            if (id_handlerPendingDismisses_I == IntPtr.Zero)
                id_handlerPendingDismisses_I = JNIEnv.GetMethodID (class_ref, "handlerPendingDismisses", "(I)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_handlerPendingDismisses_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handlerPendingDismisses", "(I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for isChecked(int), typed to return a bool to Java.
        /// </summary>
        static Delegate cb_isChecked_I;
        static Delegate GetIsChecked_IHandler ()
        {
            if (cb_isChecked_I == null)
                cb_isChecked_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsChecked_I);
            return cb_isChecked_I;
        }

        /// <summary>
        /// Returns the managed IsChecked result for the given int.
        /// </summary>
        static bool n_IsChecked_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsChecked (p0);
        }

        /// <summary>
        /// JNI ID for isChecked(I)Z.
        /// </summary>
        static IntPtr id_isChecked_I;
        [Register ("isChecked", "(I)Z", "GetIsChecked_IHandler")]
        protected virtual bool IsChecked (int p0)
        {
            if (id_isChecked_I == IntPtr.Zero)
                id_isChecked_I = JNIEnv.GetMethodID (class_ref, "isChecked", "(I)Z");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_isChecked_I, __args);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isChecked", "(I)Z"), __args);
        }

        /// <summary>
        /// Delegate cache for makeScrollListener, which returns a Java object reference.
        /// </summary>
        static Delegate cb_makeScrollListener;
        static Delegate GetMakeScrollListenerHandler ()
        {
            if (cb_makeScrollListener == null)
                cb_makeScrollListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_MakeScrollListener);
            return cb_makeScrollListener;
        }

        /// <summary>
        /// ToLocalJniHandle turns the managed listener into a local JNI reference for the Java
        /// caller. A C# override may return any AbsListView.IOnScrollListener implementation.
        /// </summary>
        static IntPtr n_MakeScrollListener (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.MakeScrollListener ());
        }

        static IntPtr id_makeScrollListener;
        /// <summary>
        /// The Java return type is AbsListView$OnScrollListener, where the $ is how JNI names a
        /// nested type.
        /// </summary>
        [Register ("makeScrollListener", "()Landroid/widget/AbsListView$OnScrollListener;", "GetMakeScrollListenerHandler")]
        public virtual AbsListView.IOnScrollListener MakeScrollListener ()
        {
            if (id_makeScrollListener == IntPtr.Zero)
                id_makeScrollListener = JNIEnv.GetMethodID (class_ref, "makeScrollListener", "()Landroid/widget/AbsListView$OnScrollListener;");
            // GetObject wraps the returned reference as an AbsListView.IOnScrollListener and, with
            // TransferLocalRef, takes over the local reference.
            if (GetType () == ThresholdType)
                return Java.Lang.Object.GetObject<AbsListView.IOnScrollListener> (JNIEnv.CallObjectMethod (Handle, id_makeScrollListener), JniHandleOwnership.TransferLocalRef);
            else
                return Java.Lang.Object.GetObject<AbsListView.IOnScrollListener> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "makeScrollListener", "()Landroid/widget/AbsListView$OnScrollListener;")), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for move(float).
        /// </summary>
        static Delegate cb_move_F;
        static Delegate GetMove_FHandler ()
        {
            if (cb_move_F == null)
                cb_move_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_Move_F);
            return cb_move_F;
        }

        /// <summary>
        /// Passes the Java float straight to the managed Move.
        /// </summary>
        static void n_Move_F (IntPtr jnienv, IntPtr native__this, float p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Move (p0);
        }

        static IntPtr id_move_F;
        /// <summary>
        /// F in the signature is a Java float, matching the C# float p0.
        /// </summary>
        [Register ("move", "(F)V", "GetMove_FHandler")]
        public virtual void Move (float p0)
        {
            if (id_move_F == IntPtr.Zero)
                id_move_F = JNIEnv.GetMethodID (class_ref, "move", "(F)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_move_F, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "move", "(F)V"), __args);
        }

        /// <summary>
        /// Delegate cache for the touch callback, the path by which touch events delivered to the
        /// Java listener reach a C# override of OnTouch.
        /// </summary>
        static Delegate cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
        static Delegate GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler ()
        {
            if (cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ == null)
                cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_);
            return cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
        }

        /// <summary>
        /// Wraps the View and MotionEvent references without taking ownership, since they belong to
        /// the JNI call, and returns OnTouch's result to Java.
        /// </summary>
        static bool n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<View> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<MotionEvent> (native_p1, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.OnTouch (p0, p1);
            return __ret;
        }

        /// <summary>
        /// JNI ID for onTouch(View, MotionEvent) returning boolean.
        /// </summary>
        static IntPtr id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
        /// <summary>
        /// Implements View.IOnTouchListener.OnTouch, and the bool is what the Java listener returns
        /// to its caller.
        /// </summary>
        [Register ("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler")]
        public virtual bool OnTouch (View p0, MotionEvent p1)
        {
            if (id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ == IntPtr.Zero)
                id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ = JNIEnv.GetMethodID (class_ref, "onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z");
            // Both arguments are packed as JValue object references before the dispatch choice.
            JValue[] __args = new JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            bool __ret;
            if (GetType () == ThresholdType)
                __ret = JNIEnv.CallBooleanMethod (Handle, id_onTouch_Landroid_view_View_Landroid_view_MotionEvent_, __args);
            else
                __ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z"), __args);
            return __ret;
        }

        /// <summary>
        /// Delegate cache for openAnimate(int).
        /// </summary>
        static Delegate cb_openAnimate_I;
        static Delegate GetOpenAnimate_IHandler ()
        {
            if (cb_openAnimate_I == null)
                cb_openAnimate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OpenAnimate_I);
            return cb_openAnimate_I;
        }

        /// <summary>
        /// Forwards the Java int to the managed OpenAnimate.
        /// </summary>
        static void n_OpenAnimate_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OpenAnimate (p0);
        }

        static IntPtr id_openAnimate_I;
        /// <summary>
        /// Protected virtual, with the same dispatch as CloseAnimate.
        /// </summary>
        [Register ("openAnimate", "(I)V", "GetOpenAnimate_IHandler")]
        protected virtual void OpenAnimate (int p0)
        {
            if (id_openAnimate_I == IntPtr.Zero)
                id_openAnimate_I = JNIEnv.GetMethodID (class_ref, "openAnimate", "(I)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_openAnimate_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "openAnimate", "(I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for performDismiss. Its Action carries a View reference, an int and a
        /// bool.
        /// </summary>
        static Delegate cb_performDismiss_Landroid_view_View_IZ;
        static Delegate GetPerformDismiss_Landroid_view_View_IZHandler ()
        {
            if (cb_performDismiss_Landroid_view_View_IZ == null)
                cb_performDismiss_Landroid_view_View_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, bool>) n_PerformDismiss_Landroid_view_View_IZ);
            return cb_performDismiss_Landroid_view_View_IZ;
        }

        /// <summary>
        /// Only the View needs unwrapping; the int and the bool arrive as plain values.
        /// </summary>
        static void n_PerformDismiss_Landroid_view_View_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<View> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PerformDismiss (p0, p1, p2);
        }

        static IntPtr id_performDismiss_Landroid_view_View_IZ;
        /// <summary>
        /// The signature (Landroid/view/View;IZ)V means a View, an int and a boolean, with no
        /// result.
        /// </summary>
        [Register ("performDismiss", "(Landroid/view/View;IZ)V", "GetPerformDismiss_Landroid_view_View_IZHandler")]
        protected virtual void PerformDismiss (View p0, int p1, bool p2)
        {
            if (id_performDismiss_Landroid_view_View_IZ == IntPtr.Zero)
                id_performDismiss_Landroid_view_View_IZ = JNIEnv.GetMethodID (class_ref, "performDismiss", "(Landroid/view/View;IZ)V");
            // Three JValues in parameter order.
            JValue[] __args = new JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_performDismiss_Landroid_view_View_IZ, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "performDismiss", "(Landroid/view/View;IZ)V"), __args);
        }

        /// <summary>
        /// Delegate cache for reloadChoiceStateInView(View, int).
        /// </summary>
        static Delegate cb_reloadChoiceStateInView_Landroid_view_View_I;
        static Delegate GetReloadChoiceStateInView_Landroid_view_View_IHandler ()
        {
            if (cb_reloadChoiceStateInView_Landroid_view_View_I == null)
                cb_reloadChoiceStateInView_Landroid_view_View_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ReloadChoiceStateInView_Landroid_view_View_I);
            return cb_reloadChoiceStateInView_Landroid_view_View_I;
        }

        /// <summary>
        /// Unwraps the View without taking ownership and calls the managed method.
        /// </summary>
        static void n_ReloadChoiceStateInView_Landroid_view_View_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<View> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ReloadChoiceStateInView (p0, p1);
        }

        static IntPtr id_reloadChoiceStateInView_Landroid_view_View_I;
        /// <summary>
        /// Protected virtual, bound to reloadChoiceStateInView(Landroid/view/View;I)V.
        /// </summary>
        [Register ("reloadChoiceStateInView", "(Landroid/view/View;I)V", "GetReloadChoiceStateInView_Landroid_view_View_IHandler")]
        protected virtual void ReloadChoiceStateInView (View p0, int p1)
        {
            if (id_reloadChoiceStateInView_Landroid_view_View_I == IntPtr.Zero)
                id_reloadChoiceStateInView_Landroid_view_View_I = JNIEnv.GetMethodID (class_ref, "reloadChoiceStateInView", "(Landroid/view/View;I)V");
            JValue[] __args = new JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_reloadChoiceStateInView_Landroid_view_View_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reloadChoiceStateInView", "(Landroid/view/View;I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for reloadSwipeStateInView, with the same parameter shape as
        /// reloadChoiceStateInView.
        /// </summary>
        static Delegate cb_reloadSwipeStateInView_Landroid_view_View_I;
        static Delegate GetReloadSwipeStateInView_Landroid_view_View_IHandler ()
        {
            if (cb_reloadSwipeStateInView_Landroid_view_View_I == null)
                cb_reloadSwipeStateInView_Landroid_view_View_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ReloadSwipeStateInView_Landroid_view_View_I);
            return cb_reloadSwipeStateInView_Landroid_view_View_I;
        }

        /// <summary>
        /// Same unwrapping as n_ReloadChoiceStateInView_Landroid_view_View_I.
        /// </summary>
        static void n_ReloadSwipeStateInView_Landroid_view_View_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<View> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ReloadSwipeStateInView (p0, p1);
        }

        static IntPtr id_reloadSwipeStateInView_Landroid_view_View_I;
        /// <summary>
        /// Protected virtual, bound to reloadSwipeStateInView(View, int).
        /// </summary>
        [Register ("reloadSwipeStateInView", "(Landroid/view/View;I)V", "GetReloadSwipeStateInView_Landroid_view_View_IHandler")]
        protected virtual void ReloadSwipeStateInView (View p0, int p1)
        {
            if (id_reloadSwipeStateInView_Landroid_view_View_I == IntPtr.Zero)
                id_reloadSwipeStateInView_Landroid_view_View_I = JNIEnv.GetMethodID (class_ref, "reloadSwipeStateInView", "(Landroid/view/View;I)V");
            JValue[] __args = new JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_reloadSwipeStateInView_Landroid_view_View_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reloadSwipeStateInView", "(Landroid/view/View;I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for the no-argument resetItems.
        /// </summary>
        static Delegate cb_resetItems;
        static Delegate GetResetItemsHandler ()
        {
            if (cb_resetItems == null)
                cb_resetItems = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetItems);
            return cb_resetItems;
        }

        /// <summary>
        /// No arguments to convert, so it resolves the wrapper and calls ResetItems.
        /// </summary>
        static void n_ResetItems (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ResetItems ();
        }

        static IntPtr id_resetItems;
        /// <summary>
        /// With no arguments, the call passes no JValue array.
        /// </summary>
        [Register ("resetItems", "()V", "GetResetItemsHandler")]
        public virtual void ResetItems ()
        {
            if (id_resetItems == IntPtr.Zero)
                id_resetItems = JNIEnv.GetMethodID (class_ref, "resetItems", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_resetItems);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetItems", "()V"));
        }

        /// <summary>
        /// Delegate cache for resetPendingDismisses().
        /// </summary>
        static Delegate cb_resetPendingDismisses;
        static Delegate GetResetPendingDismissesHandler ()
        {
            if (cb_resetPendingDismisses == null)
                cb_resetPendingDismisses = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetPendingDismisses);
            return cb_resetPendingDismisses;
        }

        /// <summary>
        /// Calls the managed ResetPendingDismisses for a Java caller.
        /// </summary>
        static void n_ResetPendingDismisses (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ResetPendingDismisses ();
        }

        static IntPtr id_resetPendingDismisses;
        /// <summary>
        /// Protected virtual, bound to resetPendingDismisses()V.
        /// </summary>
        [Register ("resetPendingDismisses", "()V", "GetResetPendingDismissesHandler")]
        protected virtual void ResetPendingDismisses ()
        {
            if (id_resetPendingDismisses == IntPtr.Zero)
                id_resetPendingDismisses = JNIEnv.GetMethodID (class_ref, "resetPendingDismisses", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_resetPendingDismisses);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetPendingDismisses", "()V"));
        }

        /// <summary>
        /// Delegate cache for returnOldActions().
        /// </summary>
        static Delegate cb_returnOldActions;
        static Delegate GetReturnOldActionsHandler ()
        {
            if (cb_returnOldActions == null)
                cb_returnOldActions = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReturnOldActions);
            return cb_returnOldActions;
        }

        /// <summary>
        /// Calls the managed ReturnOldActions.
        /// </summary>
        static void n_ReturnOldActions (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ReturnOldActions ();
        }

        static IntPtr id_returnOldActions;
        /// <summary>
        /// Protected virtual, with no arguments and no result.
        /// </summary>
        [Register ("returnOldActions", "()V", "GetReturnOldActionsHandler")]
        protected virtual void ReturnOldActions ()
        {
            if (id_returnOldActions == IntPtr.Zero)
                id_returnOldActions = JNIEnv.GetMethodID (class_ref, "returnOldActions", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_returnOldActions);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "returnOldActions", "()V"));
        }

        /// <summary>
        /// Delegate cache for setAnimationTime, whose parameter is a long.
        /// </summary>
        static Delegate cb_setAnimationTime_J;
        static Delegate GetSetAnimationTime_JHandler ()
        {
            if (cb_setAnimationTime_J == null)
                cb_setAnimationTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetAnimationTime_J);
            return cb_setAnimationTime_J;
        }

        /// <summary>
        /// Passes the 64-bit value through unchanged, since a Java long and a C# long have the same
        /// width.
        /// </summary>
        static void n_SetAnimationTime_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetAnimationTime (p0);
        }

        static IntPtr id_setAnimationTime_J;
        /// <summary>
        /// J is the JNI code for a Java long.
        /// </summary>
        [Register ("setAnimationTime", "(J)V", "GetSetAnimationTime_JHandler")]
        public virtual void SetAnimationTime (long p0)
        {
            if (id_setAnimationTime_J == IntPtr.Zero)
                id_setAnimationTime_J = JNIEnv.GetMethodID (class_ref, "setAnimationTime", "(J)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setAnimationTime_J, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnimationTime", "(J)V"), __args);
        }

        /// <summary>
        /// Delegate cache for setEnabled(boolean).
        /// </summary>
        static Delegate cb_setEnabled_Z;
        static Delegate GetSetEnabled_ZHandler ()
        {
            if (cb_setEnabled_Z == null)
                cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
            return cb_setEnabled_Z;
        }

        /// <summary>
        /// Forwards the Java boolean to SetEnabled.
        /// </summary>
        static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetEnabled (p0);
        }

        static IntPtr id_setEnabled_Z;
        /// <summary>
        /// Bound only to setEnabled(Z)V; this wrapper exposes no matching getter, so it is a method
        /// rather than a property.
        /// </summary>
        [Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
        public virtual void SetEnabled (bool p0)
        {
            if (id_setEnabled_Z == IntPtr.Zero)
                id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setEnabled_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabled", "(Z)V"), __args);
        }

        /// <summary>
        /// Delegate cache for setLeftOffset(float).
        /// </summary>
        static Delegate cb_setLeftOffset_F;
        static Delegate GetSetLeftOffset_FHandler ()
        {
            if (cb_setLeftOffset_F == null)
                cb_setLeftOffset_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLeftOffset_F);
            return cb_setLeftOffset_F;
        }

        /// <summary>
        /// Forwards the float to SetLeftOffset.
        /// </summary>
        static void n_SetLeftOffset_F (IntPtr jnienv, IntPtr native__this, float p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetLeftOffset (p0);
        }

        static IntPtr id_setLeftOffset_F;
        /// <summary>
        /// Public virtual method bound to setLeftOffset(F)V.
        /// </summary>
        [Register ("setLeftOffset", "(F)V", "GetSetLeftOffset_FHandler")]
        public virtual void SetLeftOffset (float p0)
        {
            if (id_setLeftOffset_F == IntPtr.Zero)
                id_setLeftOffset_F = JNIEnv.GetMethodID (class_ref, "setLeftOffset", "(F)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setLeftOffset_F, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLeftOffset", "(F)V"), __args);
        }

        /// <summary>
        /// Delegate cache for setRightOffset(float), the counterpart of setLeftOffset.
        /// </summary>
        static Delegate cb_setRightOffset_F;
        static Delegate GetSetRightOffset_FHandler ()
        {
            if (cb_setRightOffset_F == null)
                cb_setRightOffset_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRightOffset_F);
            return cb_setRightOffset_F;
        }

        /// <summary>
        /// Forwards the float to SetRightOffset.
        /// </summary>
        static void n_SetRightOffset_F (IntPtr jnienv, IntPtr native__this, float p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetRightOffset (p0);
        }

        static IntPtr id_setRightOffset_F;
        /// <summary>
        /// Bound to setRightOffset(F)V.
        /// </summary>
        [Register ("setRightOffset", "(F)V", "GetSetRightOffset_FHandler")]
        public virtual void SetRightOffset (float p0)
        {
            if (id_setRightOffset_F == IntPtr.Zero)
                id_setRightOffset_F = JNIEnv.GetMethodID (class_ref, "setRightOffset", "(F)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setRightOffset_F, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRightOffset", "(F)V"), __args);
        }

        /// <summary>
        /// Delegate cache for setSwipeClosesAllItemsWhenListMoves(boolean).
        /// </summary>
        static Delegate cb_setSwipeClosesAllItemsWhenListMoves_Z;
        static Delegate GetSetSwipeClosesAllItemsWhenListMoves_ZHandler ()
        {
            if (cb_setSwipeClosesAllItemsWhenListMoves_Z == null)
                cb_setSwipeClosesAllItemsWhenListMoves_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSwipeClosesAllItemsWhenListMoves_Z);
            return cb_setSwipeClosesAllItemsWhenListMoves_Z;
        }

        /// <summary>
        /// Forwards the Java boolean argument.
        /// </summary>
        static void n_SetSwipeClosesAllItemsWhenListMoves_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetSwipeClosesAllItemsWhenListMoves (p0);
        }

        static IntPtr id_setSwipeClosesAllItemsWhenListMoves_Z;
        /// <summary>
        /// Bound to setSwipeClosesAllItemsWhenListMoves(Z)V.
        /// </summary>
        [Register ("setSwipeClosesAllItemsWhenListMoves", "(Z)V", "GetSetSwipeClosesAllItemsWhenListMoves_ZHandler")]
        public virtual void SetSwipeClosesAllItemsWhenListMoves (bool p0)
        {
            if (id_setSwipeClosesAllItemsWhenListMoves_Z == IntPtr.Zero)
                id_setSwipeClosesAllItemsWhenListMoves_Z = JNIEnv.GetMethodID (class_ref, "setSwipeClosesAllItemsWhenListMoves", "(Z)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setSwipeClosesAllItemsWhenListMoves_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSwipeClosesAllItemsWhenListMoves", "(Z)V"), __args);
        }

        /// <summary>
        /// Delegate cache for setSwipeDrawableChecked(int).
        /// </summary>
        static Delegate cb_setSwipeDrawableChecked_I;
        static Delegate GetSetSwipeDrawableChecked_IHandler ()
        {
            if (cb_setSwipeDrawableChecked_I == null)
                cb_setSwipeDrawableChecked_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSwipeDrawableChecked_I);
            return cb_setSwipeDrawableChecked_I;
        }

        /// <summary>
        /// Forwards the int to SetSwipeDrawableChecked.
        /// </summary>
        static void n_SetSwipeDrawableChecked_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetSwipeDrawableChecked (p0);
        }

        static IntPtr id_setSwipeDrawableChecked_I;
        /// <summary>
        /// Protected virtual, taking a plain int.
        /// </summary>
        [Register ("setSwipeDrawableChecked", "(I)V", "GetSetSwipeDrawableChecked_IHandler")]
        protected virtual void SetSwipeDrawableChecked (int p0)
        {
            if (id_setSwipeDrawableChecked_I == IntPtr.Zero)
                id_setSwipeDrawableChecked_I = JNIEnv.GetMethodID (class_ref, "setSwipeDrawableChecked", "(I)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setSwipeDrawableChecked_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSwipeDrawableChecked", "(I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for setSwipeDrawableUnchecked(int), the counterpart of
        /// setSwipeDrawableChecked.
        /// </summary>
        static Delegate cb_setSwipeDrawableUnchecked_I;
        static Delegate GetSetSwipeDrawableUnchecked_IHandler ()
        {
            if (cb_setSwipeDrawableUnchecked_I == null)
                cb_setSwipeDrawableUnchecked_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSwipeDrawableUnchecked_I);
            return cb_setSwipeDrawableUnchecked_I;
        }

        /// <summary>
        /// Forwards the int to SetSwipeDrawableUnchecked.
        /// </summary>
        static void n_SetSwipeDrawableUnchecked_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetSwipeDrawableUnchecked (p0);
        }

        static IntPtr id_setSwipeDrawableUnchecked_I;
        /// <summary>
        /// Protected virtual, bound to setSwipeDrawableUnchecked(I)V.
        /// </summary>
        [Register ("setSwipeDrawableUnchecked", "(I)V", "GetSetSwipeDrawableUnchecked_IHandler")]
        protected virtual void SetSwipeDrawableUnchecked (int p0)
        {
            if (id_setSwipeDrawableUnchecked_I == IntPtr.Zero)
                id_setSwipeDrawableUnchecked_I = JNIEnv.GetMethodID (class_ref, "setSwipeDrawableUnchecked", "(I)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setSwipeDrawableUnchecked_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSwipeDrawableUnchecked", "(I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for setSwipeMode(int).
        /// </summary>
        static Delegate cb_setSwipeMode_I;
        static Delegate GetSetSwipeMode_IHandler ()
        {
            if (cb_setSwipeMode_I == null)
                cb_setSwipeMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSwipeMode_I);
            return cb_setSwipeMode_I;
        }

        /// <summary>
        /// Forwards the int to SetSwipeMode.
        /// </summary>
        static void n_SetSwipeMode_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetSwipeMode (p0);
        }

        static IntPtr id_setSwipeMode_I;
        /// <summary>
        /// The int is passed to Java as is; this wrapper checks no range for it.
        /// </summary>
        [Register ("setSwipeMode", "(I)V", "GetSetSwipeMode_IHandler")]
        public virtual void SetSwipeMode (int p0)
        {
            if (id_setSwipeMode_I == IntPtr.Zero)
                id_setSwipeMode_I = JNIEnv.GetMethodID (class_ref, "setSwipeMode", "(I)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setSwipeMode_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSwipeMode", "(I)V"), __args);
        }

        /// <summary>
        /// Delegate cache for setSwipeOpenOnLongPress(boolean).
        /// </summary>
        static Delegate cb_setSwipeOpenOnLongPress_Z;
        static Delegate GetSetSwipeOpenOnLongPress_ZHandler ()
        {
            if (cb_setSwipeOpenOnLongPress_Z == null)
                cb_setSwipeOpenOnLongPress_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSwipeOpenOnLongPress_Z);
            return cb_setSwipeOpenOnLongPress_Z;
        }

        /// <summary>
        /// Forwards the boolean to SetSwipeOpenOnLongPress.
        /// </summary>
        static void n_SetSwipeOpenOnLongPress_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetSwipeOpenOnLongPress (p0);
        }

        static IntPtr id_setSwipeOpenOnLongPress_Z;
        /// <summary>
        /// Bound to setSwipeOpenOnLongPress(Z)V.
        /// </summary>
        [Register ("setSwipeOpenOnLongPress", "(Z)V", "GetSetSwipeOpenOnLongPress_ZHandler")]
        public virtual void SetSwipeOpenOnLongPress (bool p0)
        {
            if (id_setSwipeOpenOnLongPress_Z == IntPtr.Zero)
                id_setSwipeOpenOnLongPress_Z = JNIEnv.GetMethodID (class_ref, "setSwipeOpenOnLongPress", "(Z)V");
            JValue[] __args = new JValue [1];
            __args [0] = new JValue (p0);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setSwipeOpenOnLongPress_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSwipeOpenOnLongPress", "(Z)V"), __args);
        }

        /// <summary>
        /// Delegate cache for unselectedChoiceStates().
        /// </summary>
        static Delegate cb_unselectedChoiceStates;
        static Delegate GetUnselectedChoiceStatesHandler ()
        {
            if (cb_unselectedChoiceStates == null)
                cb_unselectedChoiceStates = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnselectedChoiceStates);
            return cb_unselectedChoiceStates;
        }

        /// <summary>
        /// Calls the managed UnselectedChoiceStates.
        /// </summary>
        static void n_UnselectedChoiceStates (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UnselectedChoiceStates ();
        }

        static IntPtr id_unselectedChoiceStates;
        /// <summary>
        /// Protected virtual, with no arguments and no result.
        /// </summary>
        [Register ("unselectedChoiceStates", "()V", "GetUnselectedChoiceStatesHandler")]
        protected virtual void UnselectedChoiceStates ()
        {
            if (id_unselectedChoiceStates == IntPtr.Zero)
                id_unselectedChoiceStates = JNIEnv.GetMethodID (class_ref, "unselectedChoiceStates", "()V");
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_unselectedChoiceStates);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unselectedChoiceStates", "()V"));
        }

        /// <summary>
        /// Maps to the inner Java class SwipeListViewTouchListener$PendingDismissData and
        /// implements Java.Lang.IComparable through CompareTo, which is bound to Java's compareTo.
        /// DoNotGenerateAcw again means the existing Java class is used.
        /// </summary>
        [Register ("com/dalvanix/swipelistview/SwipeListViewTouchListener$PendingDismissData", DoNotGenerateAcw = true)]
        public class PendingDismissData : Java.Lang.Object, Java.Lang.IComparable
        {
            /// <summary>
            /// Cached JNI field ID for the Java int field position.
            /// </summary>
            static IntPtr position_jfieldId;

            /// <summary>
            /// Reads and writes the Java field directly, with no Java getter or setter in between.
            /// The property is not virtual and has no handler, so no subclass can intercept it.
            /// </summary>
            [Register ("position")]
            public int Position {
                get {
                    // Inside this nested class, class_ref means PendingDismissData's own Java
                    // class, because the nested declarations below hide the outer ones.
                    if (position_jfieldId == IntPtr.Zero)
                        position_jfieldId = JNIEnv.GetFieldID (class_ref, "position", "I");
                    // GetIntField reads the field's current value on each access; nothing is kept
                    // on the managed side.
                    return JNIEnv.GetIntField (Handle, position_jfieldId);
                }
                set {
                    if (position_jfieldId == IntPtr.Zero)
                        position_jfieldId = JNIEnv.GetFieldID (class_ref, "position", "I");
                    JNIEnv.SetField (Handle, position_jfieldId, value);
                }
            }

            /// <summary>
            /// Cached JNI field ID for the Java field view, of type android.view.View.
            /// </summary>
            static IntPtr view_jfieldId;

            [Register ("view")]
            public Android.Views.View View {
                get {
                    if (view_jfieldId == IntPtr.Zero)
                        view_jfieldId = JNIEnv.GetFieldID (class_ref, "view", "Landroid/view/View;");
                    // GetObjectField returns a local reference, which GetObject wraps and, with
                    // TransferLocalRef, takes over.
                    IntPtr __ret = JNIEnv.GetObjectField (Handle, view_jfieldId);
                    return Java.Lang.Object.GetObject<Android.Views.View> (__ret, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    if (view_jfieldId == IntPtr.Zero)
                        view_jfieldId = JNIEnv.GetFieldID (class_ref, "view", "Landroid/view/View;");
                    // The value becomes a local reference just long enough for SetField.
                    // DeleteLocalRef then releases it, because the Java field now holds its own
                    // reference to the object.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                    JNIEnv.SetField (Handle, view_jfieldId, native_value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Separate class-handle cache for the inner Java class.
            /// </summary>
            internal static IntPtr java_class_handle;
            internal static IntPtr class_ref {
                get {
                    // The $ separates the outer and inner class names in the JNI name.
                    return JNIEnv.FindClass ("com/dalvanix/swipelistview/SwipeListViewTouchListener$PendingDismissData", ref java_class_handle);
                }
            }

            /// <summary>
            /// Threshold class for the nested type, used by CompareTo's dispatch choice.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Compared with GetType() in CompareTo to tell an exact PendingDismissData from a C#
            /// subclass.
            /// </summary>
            protected override Type ThresholdType {
                get { return typeof (SwipeListViewTouchListener.PendingDismissData); }
            }

            /// <summary>
            /// Wraps an existing PendingDismissData Java object without running its constructor.
            /// </summary>
            protected PendingDismissData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Constructor ID cache. The Java constructor of the inner class takes the enclosing
            /// SwipeListViewTouchListener as its first parameter.
            /// </summary>
            static IntPtr id_ctor_Lcom_dalvanix_swipelistview_SwipeListViewTouchListener_ILandroid_view_View_;
            /// <summary>
            /// __self is the enclosing instance that the JVM passes to a non-static inner class
            /// constructor, which is why it comes first in the signature. p1 and p2 follow as an
            /// int and a View.
            /// </summary>
            [Register (".ctor", "(Lcom/dalvanix/swipelistview/SwipeListViewTouchListener;ILandroid/view/View;)V", "")]
            public PendingDismissData (SwipeListViewTouchListener __self, int p1, Android.Views.View p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // As in the outer constructor, an existing handle stops a second Java object from
                // being created.
                if (Handle != IntPtr.Zero)
                    return;

                JValue[] __args;
                // For a subclass, the first type in the signature is built from the JNI name of
                // GetType().DeclaringType, the type that declares the subclass, instead of the
                // fixed outer class name.
                if (GetType () != typeof (SwipeListViewTouchListener.PendingDismissData)) {
                    __args = new JValue [3];
                    __args [0] = new JValue (__self);
                    __args [1] = new JValue (p1);
                    __args [2] = new JValue (p2);
                    // Two-step creation, as in SwipeListViewTouchListener's constructor: allocate
                    // the object and bind it, then run the constructor.
                    SetHandle (
                            JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";ILandroid/view/View;)V", __args),
                            JniHandleOwnership.TransferLocalRef);
                    __args = new JValue [3];
                    __args [0] = new JValue (__self);
                    __args [1] = new JValue (p1);
                    __args [2] = new JValue (p2);
                    JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";ILandroid/view/View;)V", __args);
                    return;
                }

                // Exact-type path: a single constructor ID, looked up on the inner class's
                // class_ref and then reused.
                if (id_ctor_Lcom_dalvanix_swipelistview_SwipeListViewTouchListener_ILandroid_view_View_ == IntPtr.Zero)
                    id_ctor_Lcom_dalvanix_swipelistview_SwipeListViewTouchListener_ILandroid_view_View_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/dalvanix/swipelistview/SwipeListViewTouchListener;ILandroid/view/View;)V");
                __args = new JValue [3];
                __args [0] = new JValue (__self);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                // Allocates the object through that ID and binds the handle before the constructor
                // body runs.
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_dalvanix_swipelistview_SwipeListViewTouchListener_ILandroid_view_View_, __args),
                        JniHandleOwnership.TransferLocalRef);
                __args = new JValue [3];
                __args [0] = new JValue (__self);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                // Runs the inner-class constructor with the enclosing instance, p1 and p2.
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_dalvanix_swipelistview_SwipeListViewTouchListener_ILandroid_view_View_, __args);
            }

            /// <summary>
            /// Delegate cache for compareTo, through which Java comparisons reach a C# override.
            /// </summary>
            static Delegate cb_compareTo_Ljava_lang_Object_;
            static Delegate GetCompareTo_Ljava_lang_Object_Handler ()
            {
                if (cb_compareTo_Ljava_lang_Object_ == null)
                    cb_compareTo_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_CompareTo_Ljava_lang_Object_);
                return cb_compareTo_Ljava_lang_Object_;
            }

            /// <summary>
            /// Wraps the other object as a plain Java.Lang.Object without taking ownership, and
            /// returns CompareTo's int to Java.
            /// </summary>
            static int n_CompareTo_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<SwipeListViewTouchListener.PendingDismissData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = Java.Lang.Object.GetObject<Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
                int __ret = __this.CompareTo (p0);
                return __ret;
            }

            static IntPtr id_compareTo_Ljava_lang_Object_;
            /// <summary>
            /// Implements Java.Lang.IComparable. The Java method takes Object, so this wrapper does
            /// not restrict p0 to PendingDismissData.
            /// </summary>
            [Register ("compareTo", "(Ljava/lang/Object;)I", "GetCompareTo_Ljava_lang_Object_Handler")]
            public virtual int CompareTo (Java.Lang.Object p0)
            {
                if (id_compareTo_Ljava_lang_Object_ == IntPtr.Zero)
                    id_compareTo_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "compareTo", "(Ljava/lang/Object;)I");
                JValue[] __args = new JValue [1];
                __args [0] = new JValue (p0);
                int __ret;
                // Same virtual or nonvirtual choice as in the outer class, using this nested
                // type's threshold pair.
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_compareTo_Ljava_lang_Object_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "compareTo", "(Ljava/lang/Object;)I"), __args);
                return __ret;
            }
        }
    }
}
