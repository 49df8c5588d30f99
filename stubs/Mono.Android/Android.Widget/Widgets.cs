// Stand-in for Android's android.widget (Mono.Android's Android.Widget): text views, edit boxes,
// buttons, images, seek bars, the layouts, list views with their adapters, and toasts. A list makes
// one row view per adapter position, laid out top to bottom, RowHeight px each.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using AndroidHost;

namespace Android.Widget
{
	public class TextView : View
	{
		string text = "";
		ISpanned formatted;
		float? size;

		public TextView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		public event EventHandler<TextChangedEventArgs> TextChanged;

		public string Text {
			get { return text; }
			set { SetText (value ?? "", null); }
		}

		public ISpanned TextFormatted {
			get { return formatted; }
			set { SetText (value?.ToString () ?? "", value); }
		}

		void SetText (string value, ISpanned spanned)
		{
			var old = text;
			text = value;
			formatted = spanned;
			// Unlike Android, which fires its text-changed callback on every setText call, this
			// stub raises TextChanged only when the new string differs from the old one.
			if (old != value)
				TextChanged?.Invoke (this, new TextChangedEventArgs ());
		}

		public string Hint { get; set; }

		/// <summary>
		/// Android's getTextSize returns the size in pixels, scaled from the sp value given to
		/// setTextSize. This stub returns the value exactly as it was set, or 14 when none was set.
		/// </summary>
		public float TextSize {
			get { return size ?? 14; }
			set { size = value; }
		}

		public Typeface Typeface { get; set; }

		/// <summary>
		/// The body is empty, so nothing becomes selectable, unlike Android, which makes the text
		/// selectable here.
		/// </summary>
		public void SetTextIsSelectable (bool selectable)
		{
		}

		internal override void Inflated (LayoutAttributes a)
		{
			base.Inflated (a);
			var t = a.Get ("text");
			if (t != null)
				Text = t;
			Hint = a.Get ("hint");
			var s = a.Get ("textSize");
			if (s != null)
				size = LayoutAttributes.Number (s);
		}

		internal override string Describe ()
		{
			var d = "";
			var shown = formatted is Html.Spanned s ? s.Marked () : text;
			if (shown != "")
				d += " " + Device.Quote (shown);
			if (!string.IsNullOrEmpty (Hint))
				d += " hint=" + Device.Quote (Hint);
			if (size != null)
				d += " size=" + size.Value.ToString (CultureInfo.InvariantCulture);
			return d;
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}
	}

	public class Button : TextView
	{
		public Button (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}
	}

	public class ImageView : View
	{
		internal string image;

		public ImageView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		public void SetImageResource (int resId)
		{
			image = Device.Current.Resources.NameOf ("Drawable", resId);
		}

		internal override void Inflated (LayoutAttributes a)
		{
			base.Inflated (a);
			var src = a.Get ("src");
			if (src != null)
				image = src.Substring (src.IndexOf ('/') + 1);
		}

		internal override string Describe ()
		{
			return image == null ? "" : " image=" + image;
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}
	}

	public class SeekBar : View
	{
		int progress, max = 100;

		public SeekBar (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		public class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs (int progress, bool fromUser)
			{
				Progress = progress;
				FromUser = fromUser;
			}

			public int Progress { get; }
			public bool FromUser { get; }
		}

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		public int Progress {
			get { return progress; }
			set { SetProgress (value, false); }
		}

		public int Max {
			get { return max; }
			set {
				max = Math.Max (0, value);
				if (progress > max)
					SetProgress (max, false);
			}
		}

		/// <summary>
		/// Moves the thumb to a value, clamped to 0..Max; listeners hear of a change.
		/// </summary>
		internal void SetProgress (int value, bool fromUser)
		{
			value = Math.Max (0, Math.Min (max, value));
			if (value == progress)
				return;
			progress = value;
			ProgressChanged?.Invoke (this, new ProgressChangedEventArgs (value, fromUser));
		}

		internal override void Inflated (LayoutAttributes a)
		{
			base.Inflated (a);
			if (a.Get ("max") != null)
				max = (int) LayoutAttributes.Number (a.Get ("max"));
			if (a.Get ("progress") != null)
				progress = Math.Min (max, (int) LayoutAttributes.Number (a.Get ("progress")));
		}

		internal override string Describe ()
		{
			return " progress=" + progress + "/" + max;
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}
	}

	// Adapters

	[Register ("android/widget/ListAdapter", DoNotGenerateAcw = true)]
	public interface IListAdapter : IJavaObject
	{
		int Count { get; }
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		internal event Action Changed;

		public abstract int Count { get; }
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public void NotifyDataSetChanged ()
		{
			Changed?.Invoke ();
		}
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
	}

	// Lists

	public enum ScrollState
	{
		Idle = 0,
		TouchScroll = 1,
	}

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract class AdapterView : ViewGroup
	{
		internal IListAdapter adapter;

		public AdapterView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemLongClickEventArgs : EventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id)
			{
				Handled = handled;
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public bool Handled { get; set; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

		public bool PerformItemClick (View view, int position, long id)
		{
			var handler = ItemClick;
			handler?.Invoke (this, new ItemClickEventArgs (this, view, position, id));
			return handler != null;
		}

		/// <summary>
		/// A long press on a row: ItemLongClick hears it.
		/// </summary>
		public bool PerformItemLongClick (int position)
		{
			var handler = ItemLongClick;
			if (handler == null || position < 0 || position >= children.Count)
				return false;
			var e = new ItemLongClickEventArgs (true, this, children [position], position, adapter.GetItemId (position));
			handler (this, e);
			return e.Handled;
		}
	}

	[Register ("android/widget/AbsListView", DoNotGenerateAcw = true)]
	public abstract class AbsListView : AdapterView
	{
		IOnScrollListener scrollListener;
		float downX, downY;
		bool tracking;

		public AbsListView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register ("android/widget/AbsListView$OnScrollListener", DoNotGenerateAcw = true)]
		public interface IOnScrollListener : IJavaObject
		{
			void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged (AbsListView view, ScrollState scrollState);
		}

		public virtual IListAdapter Adapter {
			get { return adapter; }
			set {
				if (adapter is BaseAdapter old)
					old.Changed -= Layout;
				adapter = value;
				if (adapter is BaseAdapter now)
					now.Changed += Layout;
				// A new adapter brings new row views; the old ones are not recycled.
				foreach (var row in children)
					row.parent = null;
				children.Clear ();
				Layout ();
			}
		}

		public int Count => adapter?.Count ?? 0;
		/// <summary>
		/// Android's ListView builds views only for the rows on screen and reports positions that
		/// follow the scroll offset. Here Layout builds a row view for every adapter position, so
		/// the first visible position is fixed at 0 and the last is the final row.
		/// </summary>
		public int FirstVisiblePosition => 0;
		public int LastVisiblePosition => children.Count - 1;

		public void SetOnScrollListener (IOnScrollListener l)
		{
			scrollListener = l;
			l?.OnScroll (this, 0, children.Count, Count);
		}

		public int PointToPosition (int x, int y)
		{
			if (x < 0 || x >= ScreenWidth || y < 0)
				return -1;
			int position = y / RowHeight;
			return position < children.Count ? position : -1;
		}

		/// <summary>
		/// Makes one row view per position: GetView is handed the row view that stood at that
		/// position before, if any.
		/// </summary>
		void Layout ()
		{
			var old = new List<View> (children);
			children.Clear ();
			int count = Count;
			for (int i = 0; i < count; i++) {
				var convert = i < old.Count ? old [i] : null;
				if (convert != null)
					convert.parent = null;
				var row = adapter.GetView (i, convert, this);
				row.parent = this;
				row.left = 0;
				row.top = i * RowHeight;
				children.Add (row);
			}
			scrollListener?.OnScroll (this, 0, children.Count, count);
		}

		/// <summary>
		/// A tap (down, then up without moving more than 20 px) clicks the row under it.
		/// </summary>
		public override bool OnTouchEvent (MotionEvent e)
		{
			switch (e.ActionMasked) {
			case MotionEventActions.Down:
				downX = e.GetX ();
				downY = e.GetY ();
				tracking = true;
				break;
			case MotionEventActions.Move:
				// A fixed 20 px stands in for Android's touch slop, which depends on the device's
				// density and configuration. Scrolling is not handled at all: a move past 20 px
				// only cancels the tap.
				if (Math.Abs (e.GetX () - downX) > 20 || Math.Abs (e.GetY () - downY) > 20)
					tracking = false;
				break;
			case MotionEventActions.Up:
				int position = tracking ? PointToPosition ((int) downX, (int) downY) : -1;
				tracking = false;
				if (position >= 0)
					PerformItemClick (children [position], position, adapter.GetItemId (position));
				break;
			default:
				tracking = false;
				break;
			}
			return true;
		}
	}

	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public class ListView : AbsListView
	{
		public ListView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		protected ListView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	// Toasts

	public enum ToastLength
	{
		Short = 0,
	}

	public sealed class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast (string text)
		{
			this.text = text;
		}

		/// <summary>
		/// The context and duration arguments are ignored, unlike Android. Show only records the
		/// text on the device.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration)
		{
			return new Toast (text);
		}

		public void Show ()
		{
			Device.Current.Toasts.Add (text);
		}
	}
}
