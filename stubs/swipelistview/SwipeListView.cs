// Replacement for the Java library's class com.dalvanix.swipelistview.SwipeListView, reached only
// through the JNI stand-in. The managed peer (the binding's SwipeListView, a stand-in ListView) is
// the list in the view tree; this object reads the swipe* attributes, installs the touch and scroll
// listeners on the peer, and hands the touch listener's news to the SwipeListViewListener.
using System;
using System.Globalization;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Com.Dalvanix.Swipelistview
{
	[JavaClass ("com/dalvanix/swipelistview/SwipeListView")]
	public class SwipeListView
	{
		public const int SWIPE_MODE_DEFAULT = 0;
		public const int SWIPE_MODE_NONE = 1;
		public const int SWIPE_MODE_BOTH = 2;
		public const int SWIPE_MODE_RIGHT = 3;
		public const int SWIPE_MODE_LEFT = 4;
		public const int SWIPE_ACTION_REVEAL = 0;
		public const int SWIPE_ACTION_DISMISS = 1;
		public const int SWIPE_ACTION_CHOICE = 2;

		object swipeListViewListener;
		readonly SwipeListViewTouchListener touchListener;

		public SwipeListView (Context context, IAttributeSet attrs)
		{
			touchListener = new SwipeListViewTouchListener (this, Resource (attrs, "swipeFrontView"), Resource (attrs, "swipeBackView"));
			// The mode words stand at the index of their value, which starts at 1 (0 is "default").
			touchListener.setSwipeMode (Word (attrs, "swipeMode", SWIPE_MODE_BOTH, null, "none", "both", "right", "left"));
			touchListener.setSwipeActionLeft (Word (attrs, "swipeActionLeft", SWIPE_ACTION_REVEAL, "reveal", "dismiss", "choice"));
			touchListener.setSwipeActionRight (Word (attrs, "swipeActionRight", SWIPE_ACTION_REVEAL, "reveal", "dismiss", "choice"));
			touchListener.setLeftOffset (Number (attrs, "swipeOffsetLeft"));
			touchListener.setRightOffset (Number (attrs, "swipeOffsetRight"));
			touchListener.setAnimationTime ((long) Number (attrs, "swipeAnimationTime"));
			touchListener.setSwipeOpenOnLongPress (Flag (attrs, "swipeOpenOnLongPress", true));
			touchListener.setSwipeClosesAllItemsWhenListMoves (Flag (attrs, "swipeCloseAllItemsWhenMoveList", true));
			touchListener.setSwipeDrawableChecked (Resource (attrs, "swipeDrawableChecked"));
			touchListener.setSwipeDrawableUnchecked (Resource (attrs, "swipeDrawableUnchecked"));
			List.SetOnTouchListener (touchListener);
			List.SetOnScrollListener (touchListener.makeScrollListener ());
		}

		/// <summary>
		/// The managed peer: the list whose rows this object works on.
		/// </summary>
		internal ListView List {
			get { return (ListView) JavaSide.PeerOf (this); }
		}

		static int Resource (IAttributeSet attrs, string name)
		{
			return attrs == null ? 0 : attrs.GetAttributeResourceValue (null, name, 0);
		}

		static string Value (IAttributeSet attrs, string name)
		{
			return attrs == null ? null : attrs.GetAttributeValue (null, name);
		}

		/// <summary>
		/// An enum attribute written as a word (its index in words) or as a number.
		/// </summary>
		static int Word (IAttributeSet attrs, string name, int defaultValue, params string[] words)
		{
			var value = Value (attrs, name);
			int i = value == null ? -1 : Array.IndexOf (words, value.Trim ());
			return i >= 0 ? i : int.TryParse (value, out i) ? i : defaultValue;
		}

		/// <summary>
		/// A size ("200dp", "200px": 1 dp is 1 px) or a plain number; 0 when absent.
		/// </summary>
		static float Number (IAttributeSet attrs, string name)
		{
			var value = (Value (attrs, name) ?? "").Trim ();
			int end = 0;
			while (end < value.Length && (char.IsDigit (value [end]) || value [end] == '.' || value [end] == '-'))
				end++;
			float number;
			return float.TryParse (value.Substring (0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
		}

		static bool Flag (IAttributeSet attrs, string name, bool defaultValue)
		{
			bool flag;
			return bool.TryParse (Value (attrs, name), out flag) ? flag : defaultValue;
		}

		public void setSwipeListViewListener (object swipeListViewListener)
		{
			this.swipeListViewListener = swipeListViewListener;
		}

		public void recycle (Android.Views.View convertView, int position)
		{
			var front = convertView.FindViewById (touchListener.FrontViewId) ?? convertView;
			touchListener.reloadChoiceStateInView (front, position);
			touchListener.reloadSwipeStateInView (front, position);
		}

		public void openAnimate (int position)
		{
			touchListener.openAnimate (position);
		}

		public void closeAnimate (int position)
		{
			touchListener.closeAnimate (position);
		}

		public void closeOpenedItems ()
		{
			touchListener.closeOpenedItems ();
		}

		// What the touch listener reports, handed on to the listener as Java code calls it.

		object Notify (string name, string signature, params object[] args)
		{
			return swipeListViewListener == null ? null : JavaSide.Call (swipeListViewListener, name, signature, args);
		}

		internal int onChangeSwipeMode (int position)
		{
			return swipeListViewListener == null ? SWIPE_MODE_DEFAULT : (int) Notify ("onChangeSwipeMode", "(I)I", position);
		}

		internal void onStartOpen (int position, int action, bool right) { Notify ("onStartOpen", "(IIZ)V", position, action, right); }
		internal void onOpened (int position, bool toRight) { Notify ("onOpened", "(IZ)V", position, toRight); }
		internal void onStartClose (int position, bool right) { Notify ("onStartClose", "(IZ)V", position, right); }
		internal void onClosed (int position, bool fromRight) { Notify ("onClosed", "(IZ)V", position, fromRight); }
		internal void onMove (int position, float x) { Notify ("onMove", "(IF)V", position, x); }
		internal void onClickFrontView (int position) { Notify ("onClickFrontView", "(I)V", position); }
		internal void onClickBackView (int position) { Notify ("onClickBackView", "(I)V", position); }
		internal void onDismiss (int[] reverseSortedPositions) { Notify ("onDismiss", "([I)V", reverseSortedPositions); }
		internal void onChoiceChanged (int position, bool selected) { Notify ("onChoiceChanged", "(IZ)V", position, selected); }
		internal void onChoiceStarted () { Notify ("onChoiceStarted", "()V"); }
		internal void onChoiceEnded () { Notify ("onChoiceEnded", "()V"); }
		internal void onFirstListItem () { Notify ("onFirstListItem", "()V"); }
		internal void onLastListItem () { Notify ("onLastListItem", "()V"); }
		internal void onListChanged () { Notify ("onListChanged", "()V"); }
	}
}
