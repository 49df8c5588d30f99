// Stand-in for Android's android.view (Mono.Android's Android.Views): views and view groups with ids,
// visibility, tags, clicks and touch, the layout inflater, option menus and motion events. Views are
// laid out plainly: every view is as wide as the screen (1080 px) and 100 px high.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using AndroidHost;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum ScrollbarStyles
	{
		OutsideOverlay = 33554432,
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		internal const int ScreenWidth = 1080, RowHeight = 100;

		internal readonly List<View> children = new List<View> ();
		internal View parent;
		internal int left, top;
		Context context;
		IOnTouchListener touchListener;

		public View (Context context)
		{
			this.context = context;
		}

		public View (Context context, IAttributeSet attrs)
			: this (context)
		{
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public interface IOnTouchListener
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled)
			{
				Handled = handled;
			}

			public bool Handled { get; set; }
		}

		public Context Context {
			get { return context; }
			internal set { context = value; }
		}

		public int Id { get; set; } = -1;
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public Java.Lang.Object Tag { get; set; }
		public float TranslationX { get; set; }
		public ScrollbarStyles ScrollBarStyle { get; set; }
		public bool ScrollbarFadingEnabled { get; set; }
		/// <summary>
		/// Every view reports 1080 by 100 px here, whatever its content or parent, while Android's
		/// Width and Height come from the layout pass.
		/// </summary>
		public int Width => ScreenWidth;
		public int Height => RowHeight;
		public int Left => left;
		public int Top => top;

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;

		public bool PerformClick ()
		{
			var handler = Click;
			handler?.Invoke (this, EventArgs.Empty);
			return handler != null;
		}

		public bool PerformLongClick ()
		{
			var handler = LongClick;
			if (handler == null)
				return false;
			var e = new LongClickEventArgs (true);
			handler (this, e);
			return e.Handled;
		}

		/// <summary>
		/// The body is empty, so the resource is ignored, where Android sets it as the view's
		/// background.
		/// </summary>
		public void SetBackgroundResource (int resid)
		{
		}

		public void SetOnTouchListener (IOnTouchListener l)
		{
			touchListener = l;
		}

		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (touchListener != null && Enabled && touchListener.OnTouch (this, e))
				return true;
			return OnTouchEvent (e);
		}

		/// <summary>
		/// This always returns false, even for a clickable view, whereas Android's
		/// View.onTouchEvent consumes touches on clickable views and turns a tap into a click.
		/// </summary>
		public virtual bool OnTouchEvent (MotionEvent e)
		{
			return false;
		}

		public bool Post (Action action)
		{
			return PostDelayed (action, 0);
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			Device.Current.Post (action, delayMillis);
			return true;
		}

		public View FindViewById (int id)
		{
			if (id == -1)
				return null;
			if (Id == id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewById (id);
				if (found != null)
					return found;
			}
			return null;
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T) FindViewById (id);
		}

		/// <summary>
		/// Reads the attributes of a layout element that this kind of view knows (the inflater
		/// calls it after constructing the view).
		/// </summary>
		internal virtual void Inflated (LayoutAttributes a)
		{
			var id = a.Get ("id");
			if (id != null)
				Id = a.Resources.Resolve (id);
			switch (a.Get ("visibility")) {
			case "invisible": Visibility = ViewStates.Invisible; break;
			case "gone": Visibility = ViewStates.Gone; break;
			}
			if (a.Get ("enabled") == "false")
				Enabled = false;
		}

		/// <summary>
		/// What the device's screen shows after the view's id and type name.
		/// </summary>
		internal virtual string Describe ()
		{
			return "";
		}

		internal bool IsShown {
			get {
				for (var v = this; v != null; v = v.parent) {
					if (v.Visibility != ViewStates.Visible)
						return false;
				}
				return true;
			}
		}
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public class ViewGroup : View
	{
		public ViewGroup (Context context)
			: base (context)
		{
		}

		public ViewGroup (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public int ChildCount => children.Count;

		public View GetChildAt (int index)
		{
			return index >= 0 && index < children.Count ? children [index] : null;
		}

		public void AddView (View child)
		{
			if (child.parent != null)
				throw new InvalidOperationException ("java.lang.IllegalStateException: The specified child already has a parent.");
			child.parent = this;
			children.Add (child);
		}

		public void RemoveView (View child)
		{
			if (children.Remove (child))
				child.parent = null;
		}
	}

	public sealed class LayoutInflater : Java.Lang.Object
	{
		readonly Context context;

		internal LayoutInflater (Context context)
		{
			this.context = context;
		}

		public View Inflate (int resource, ViewGroup root)
		{
			return Inflate (resource, root, root != null);
		}

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Device.Current.Resources.Inflate (resource, context);
			if (root == null || !attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}
	}

	public interface IMenu
	{
	}

	public interface IMenuItem
	{
		int ItemId { get; }
	}

	internal sealed class Menu : IMenu
	{
		internal readonly List<MenuItem> Items = new List<MenuItem> ();
	}

	internal sealed class MenuItem : IMenuItem
	{
		internal string Title;

		public int ItemId { get; internal set; }
	}

	public sealed class MenuInflater : Java.Lang.Object
	{
		internal MenuInflater ()
		{
		}

		public void Inflate (int menuRes, IMenu menu)
		{
			Device.Current.Resources.InflateMenu (menuRes, (Menu) menu);
		}
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}

	public enum MetaState
	{
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed class MotionEvent : Java.Lang.Object
	{
		float x, y;

		MotionEvent ()
		{
		}

		/// <summary>
		/// downTime and metaState are ignored, while Android stores both in the event.
		/// </summary>
		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaState metaState)
		{
			return new MotionEvent { Action = action, EventTime = eventTime, x = x, y = y };
		}

		public MotionEventActions Action { get; private set; }
		public MotionEventActions ActionMasked => (MotionEventActions) ((int) Action & 0xff);
		public long EventTime { get; private set; }
		/// <summary>
		/// RawX and RawY equal GetX and GetY here; on Android the raw values are screen coordinates
		/// and GetX and GetY are relative to the view.
		/// </summary>
		public float RawX => x;
		public float RawY => y;

		public float GetX ()
		{
			return x;
		}

		public float GetY ()
		{
			return y;
		}

		public void Recycle ()
		{
		}
	}
}

namespace Android.Util
{
	/// <summary>
	/// The attributes of a layout element, as the inflater hands them to a view's constructor.
	/// </summary>
	[Register ("android/util/AttributeSet", DoNotGenerateAcw = true)]
	public interface IAttributeSet : IJavaObject
	{
		string GetAttributeValue (string namespaceURI, string name);
		int GetAttributeResourceValue (string namespaceURI, string attribute, int defaultValue);
	}
}
