// Replacement for the Java library's class com.dalvanix.swipelistview.SwipeListViewTouchListener
// (and its inner class PendingDismissData), reached only through the JNI stand-in. It does the
// swiping on the rows of the list's managed peer: a row's front view slides aside to show its back
// view, is dismissed, or toggles the row's choice, as the swipe mode and actions say; animations end
// on the main loop after the animation time, and only then is a row's state set.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Com.Dalvanix.Swipelistview
{
	[JavaClass ("com/dalvanix/swipelistview/SwipeListViewTouchListener")]
	public class SwipeListViewTouchListener : View.IOnTouchListener
	{
		const int touchSlop = 20;
		const long defaultAnimationTime = 300;

		readonly SwipeListView swipeListView;
		readonly int swipeFrontView, swipeBackView;
		int swipeMode = SwipeListView.SWIPE_MODE_BOTH;
		int swipeActionLeft, swipeActionRight, oldSwipeActionLeft, oldSwipeActionRight;
		float leftOffset, rightOffset;
		long animationTime = defaultAnimationTime;
		bool paused, swipeOpenOnLongPress = true, swipeClosesAllItemsWhenListMoves = true, listViewMoving;
		int swipeDrawableChecked, swipeDrawableUnchecked;
		int lastCount = -1;

		// Row states by position. An animation in flight keeps the state it ends in (targets) and
		// its number (animationOf), so that only the latest animation of a row takes effect.
		readonly HashSet<int> opened = new HashSet<int> (), openedRight = new HashSet<int> (), checkedRows = new HashSet<int> ();
		readonly Dictionary<int, bool> targets = new Dictionary<int, bool> ();
		readonly Dictionary<int, int> animationOf = new Dictionary<int, int> ();
		int animations;
		readonly List<PendingDismissData> pendingDismisses = new List<PendingDismissData> ();
		int dismissAnimationRefCount;

		// The touch in progress: the row under the finger, and whether it became a swipe.
		int downPosition = -1, rowMode, action;
		float downX, downY;
		bool swiping, swipingRight, closing;
		View parentView, frontView;

		public SwipeListViewTouchListener (SwipeListView swipeListView, int swipeFrontView, int swipeBackView)
		{
			this.swipeListView = swipeListView;
			this.swipeFrontView = swipeFrontView;
			this.swipeBackView = swipeBackView;
			swipeListView.List.ItemLongClick += (sender, e) => {
				e.Handled = swipeOpenOnLongPress && !paused;
				if (e.Handled)
					openAnimate (e.Position);
			};
		}

		internal int FrontViewId {
			get { return swipeFrontView; }
		}

		// Settings and queries

		public void setSwipeMode (int swipeMode) { this.swipeMode = swipeMode; }
		public bool isSwipeEnabled () { return swipeMode != SwipeListView.SWIPE_MODE_NONE; }
		public int getSwipeActionLeft () { return swipeActionLeft; }
		public int getSwipeActionRight () { return swipeActionRight; }
		public void setSwipeActionLeft (int swipeActionLeft) { this.swipeActionLeft = oldSwipeActionLeft = swipeActionLeft; }
		public void setSwipeActionRight (int swipeActionRight) { this.swipeActionRight = oldSwipeActionRight = swipeActionRight; }
		public void setLeftOffset (float leftOffset) { this.leftOffset = leftOffset; }
		public void setRightOffset (float rightOffset) { this.rightOffset = rightOffset; }
		public void setAnimationTime (long animationTime) { this.animationTime = animationTime > 0 ? animationTime : defaultAnimationTime; }
		public void setEnabled (bool enabled) { paused = !enabled; }
		public void setSwipeOpenOnLongPress (bool swipeOpenOnLongPress) { this.swipeOpenOnLongPress = swipeOpenOnLongPress; }
		public void setSwipeClosesAllItemsWhenListMoves (bool swipeClosesAllItemsWhenListMoves) { this.swipeClosesAllItemsWhenListMoves = swipeClosesAllItemsWhenListMoves; }
		public void setSwipeDrawableChecked (int swipeDrawableChecked) { this.swipeDrawableChecked = swipeDrawableChecked; }
		public void setSwipeDrawableUnchecked (int swipeDrawableUnchecked) { this.swipeDrawableUnchecked = swipeDrawableUnchecked; }
		public bool isListViewMoving () { return listViewMoving; }
		public bool isChecked (int position) { return checkedRows.Contains (position); }
		public int getCountSelected () { return checkedRows.Count; }

		/// <summary>
		/// The checked positions, in ascending order (a java.util.List).
		/// </summary>
		public List<int> getPositionsSelected ()
		{
			return checkedRows.OrderBy (p => p).ToList ();
		}

		// Rows

		View RowAt (int position)
		{
			var list = swipeListView.List;
			int index = position - list.FirstVisiblePosition;
			return position >= 0 && index >= 0 && index < list.ChildCount ? list.GetChildAt (index) : null;
		}

		View FrontOf (View row)
		{
			return row == null || swipeFrontView == 0 ? row : row.FindViewById (swipeFrontView) ?? row;
		}

		/// <summary>
		/// Where an open front stands: moved aside all but the offset of the side it opened to.
		/// </summary>
		float OpenX (View front, bool right)
		{
			return right ? front.Width - rightOffset : -(front.Width - leftOffset);
		}

		bool WillBeOpen (int position)
		{
			bool target;
			return targets.TryGetValue (position, out target) ? target : opened.Contains (position);
		}

		/// <summary>
		/// A new adapter count resets the rows and tells the listener that the list changed.
		/// </summary>
		void CheckCount ()
		{
			int count = swipeListView.List.Count;
			if (lastCount >= 0 && count != lastCount) {
				resetItems ();
				swipeListView.onListChanged ();
			}
			lastCount = count;
		}

		/// <summary>
		/// Slides a row open or closed: at the end of the animation the row's state is set (not
		/// toggled) and, when notify, the listener hears onOpened or onClosed.
		/// </summary>
		void Animate (int position, bool open, bool right, bool notify)
		{
			int animation = ++animations;
			animationOf [position] = animation;
			targets [position] = open;
			swipeListView.List.PostDelayed (() => {
				int latest;
				if (!animationOf.TryGetValue (position, out latest) || latest != animation)
					return;
				targets.Remove (position);
				opened.Remove (position);
				openedRight.Remove (position);
				if (open)
					opened.Add (position);
				if (open && right)
					openedRight.Add (position);
				var row = RowAt (position);
				var front = FrontOf (row);
				if (row != null) {
					row.TranslationX = 0;
					reloadSwipeStateInView (front, position);
				}
				if (notify && open)
					swipeListView.onOpened (position, right);
				else if (notify)
					swipeListView.onClosed (position, right);
			}, animationTime);
		}

		public void openAnimate (int position)
		{
			CheckCount ();
			if (WillBeOpen (position))
				return;
			bool right = swipeMode == SwipeListView.SWIPE_MODE_RIGHT;
			swipeListView.onStartOpen (position, right ? swipeActionRight : swipeActionLeft, right);
			Animate (position, true, right, true);
		}

		public void closeAnimate (int position)
		{
			if (!WillBeOpen (position))
				return;
			bool right = openedRight.Contains (position);
			swipeListView.onStartClose (position, right);
			Animate (position, false, right, true);
		}

		/// <summary>
		/// Closes the rows open now; a row whose opening animation has not ended is not open yet.
		/// </summary>
		public void closeOpenedItems ()
		{
			CheckCount ();
			foreach (int position in opened.ToList ())
				closeAnimate (position);
		}

		/// <summary>
		/// Forgets every row's state and puts the rows back in place.
		/// </summary>
		public void resetItems ()
		{
			opened.Clear ();
			openedRight.Clear ();
			checkedRows.Clear ();
			targets.Clear ();
			animationOf.Clear ();
			var list = swipeListView.List;
			for (int i = 0; i < list.ChildCount; i++) {
				var row = list.GetChildAt (i);
				row.TranslationX = 0;
				FrontOf (row).TranslationX = 0;
			}
			lastCount = list.Count;
		}

		public void reloadSwipeStateInView (View frontView, int position)
		{
			frontView.TranslationX = opened.Contains (position) ? OpenX (frontView, openedRight.Contains (position)) : 0;
		}

		/// <summary>
		/// Shows a row's choice on its front view with the checked or unchecked drawable, if set.
		/// </summary>
		public void reloadChoiceStateInView (View frontView, int position)
		{
			int drawable = isChecked (position) ? swipeDrawableChecked : swipeDrawableUnchecked;
			if (drawable != 0)
				frontView.SetBackgroundResource (drawable);
		}

		public static void enableDisableViewGroup (ViewGroup viewGroup, bool enabled)
		{
			for (int i = 0; i < viewGroup.ChildCount; i++) {
				var child = viewGroup.GetChildAt (i);
				child.Enabled = enabled;
				if (child is ViewGroup group)
					enableDisableViewGroup (group, enabled);
			}
		}

		// Touch

		bool View.IOnTouchListener.OnTouch (View v, MotionEvent e)
		{
			return onTouch (v, e);
		}

		public bool onTouch (View view, MotionEvent motionEvent)
		{
			if (paused || listViewMoving)
				return false;
			CheckCount ();
			float dx = motionEvent.GetX () - downX, dy = motionEvent.GetY () - downY;
			switch (motionEvent.ActionMasked) {
			case MotionEventActions.Down:
				return Down (motionEvent.GetX (), motionEvent.GetY ());
			case MotionEventActions.Move:
				if (downPosition < 0)
					return false;
				if (swiping || StartSwipe (dx, dy))
					move (dx);
				return true;
			case MotionEventActions.Up:
				if (downPosition < 0)
					return false;
				Up (dx, dy);
				return true;
			case MotionEventActions.Cancel:
				if (swiping && parentView is ViewGroup group)
					enableDisableViewGroup (group, true);
				if (swiping)
					Animate (downPosition, opened.Contains (downPosition), openedRight.Contains (downPosition), false);
				returnOldActions ();
				downPosition = -1;
				return false;
			}
			return false;
		}

		/// <summary>
		/// Takes the row under the finger; the listener may give it a swipe mode of its own (0 keeps
		/// the list's). While rows are checked, a list with a choice action swipes only to choose.
		/// </summary>
		bool Down (float x, float y)
		{
			int position = swipeListView.List.PointToPosition ((int) x, (int) y);
			parentView = RowAt (position);
			downPosition = parentView == null ? -1 : position;
			if (downPosition < 0)
				return false;
			frontView = FrontOf (parentView);
			downX = x;
			downY = y;
			swiping = false;
			int mode = swipeListView.onChangeSwipeMode (position);
			rowMode = mode != SwipeListView.SWIPE_MODE_DEFAULT ? mode : swipeMode;
			if (checkedRows.Count > 0 && (swipeActionLeft == SwipeListView.SWIPE_ACTION_CHOICE || swipeActionRight == SwipeListView.SWIPE_ACTION_CHOICE))
				swipeActionLeft = swipeActionRight = SwipeListView.SWIPE_ACTION_CHOICE;
			return true;
		}

		/// <summary>
		/// A drag becomes a swipe once it goes sideways past the slop in a direction that the row's
		/// mode allows; an open row can always be swiped back closed.
		/// </summary>
		bool StartSwipe (float dx, float dy)
		{
			if (Math.Abs (dx) <= touchSlop || Math.Abs (dx) <= Math.Abs (dy))
				return false;
			bool right = dx > 0, open = opened.Contains (downPosition);
			closing = open && right != openedRight.Contains (downPosition);
			bool allowed = rowMode == SwipeListView.SWIPE_MODE_BOTH || rowMode == (right ? SwipeListView.SWIPE_MODE_RIGHT : SwipeListView.SWIPE_MODE_LEFT);
			if (!closing && (open || !allowed))
				return false;
			swiping = true;
			swipingRight = right;
			action = closing ? SwipeListView.SWIPE_ACTION_REVEAL : right ? swipeActionRight : swipeActionLeft;
			if (parentView is ViewGroup group)
				enableDisableViewGroup (group, false);
			if (closing)
				swipeListView.onStartClose (downPosition, right);
			else
				swipeListView.onStartOpen (downPosition, action, right);
			return true;
		}

		/// <summary>
		/// Follows the finger: the front moves (the whole row for a dismiss).
		/// </summary>
		public void move (float deltaX)
		{
			if (downPosition < 0)
				return;
			if (action == SwipeListView.SWIPE_ACTION_DISMISS && !closing) {
				parentView.TranslationX = deltaX;
			} else {
				bool open = opened.Contains (downPosition);
				frontView.TranslationX = (open ? OpenX (frontView, openedRight.Contains (downPosition)) : 0) + deltaX;
			}
			swipeListView.onMove (downPosition, deltaX);
		}

		/// <summary>
		/// A swipe past a quarter of the row completes its action, a shorter one goes back. A tap
		/// reaches the view on top where it lands: the front, or the back beside an open front.
		/// </summary>
		void Up (float dx, float dy)
		{
			int position = downPosition;
			if (swiping) {
				if (parentView is ViewGroup group)
					enableDisableViewGroup (group, true);
				bool far = Math.Abs (dx) > frontView.Width / 4f;
				if (closing) {
					Animate (position, !far, !swipingRight, far);
				} else if (far && action == SwipeListView.SWIPE_ACTION_DISMISS) {
					DismissRow (position, swipingRight);
				} else {
					if (far && action == SwipeListView.SWIPE_ACTION_CHOICE)
						ToggleChoice (position);
					bool open = far && action == SwipeListView.SWIPE_ACTION_REVEAL;
					Animate (position, open, swipingRight, open);
				}
			} else if (Math.Abs (dx) <= touchSlop && Math.Abs (dy) <= touchSlop) {
				float left = frontView.Left + frontView.TranslationX;
				if (opened.Contains (position) && (downX < left || downX >= left + frontView.Width))
					swipeListView.onClickBackView (position);
				else
					swipeListView.onClickFrontView (position);
			}
			returnOldActions ();
			downPosition = -1;
		}

		/// <summary>
		/// Gives back the actions that a choice in progress replaced.
		/// </summary>
		public void returnOldActions ()
		{
			swipeActionLeft = oldSwipeActionLeft;
			swipeActionRight = oldSwipeActionRight;
		}

		// Choice

		void ToggleChoice (int position)
		{
			bool selected = checkedRows.Add (position);
			if (!selected)
				checkedRows.Remove (position);
			if (selected && checkedRows.Count == 1)
				swipeListView.onChoiceStarted ();
			swipeListView.onChoiceChanged (position, selected);
			if (!selected && checkedRows.Count == 0)
				swipeListView.onChoiceEnded ();
			var front = FrontOf (RowAt (position));
			if (front != null)
				reloadChoiceStateInView (front, position);
		}

		public void unselectedChoiceStates ()
		{
			var positions = checkedRows.ToList ();
			checkedRows.Clear ();
			foreach (int position in positions) {
				var front = FrontOf (RowAt (position));
				if (front != null)
					reloadChoiceStateInView (front, position);
			}
			if (positions.Count > 0)
				swipeListView.onChoiceEnded ();
		}

		// Dismiss: rows slide out; when the last running dismiss ends, the listener hears every
		// pending position at once, highest first, and the rows are put back for the adapter to change.

		/// <summary>
		/// Dismisses a row as a left swipe would; answers the row's height (0 when it is not shown).
		/// </summary>
		public int dismiss (int position)
		{
			return DismissRow (position, false);
		}

		int DismissRow (int position, bool right)
		{
			var row = RowAt (position);
			if (row == null)
				return 0;
			dismissAnimationRefCount++;
			animationOf [position] = ++animations;
			targets.Remove (position);
			swipeListView.List.PostDelayed (() => {
				row.TranslationX = right ? row.Width : -row.Width;
				performDismiss (row, position, true);
			}, animationTime);
			return row.Height;
		}

		public void performDismiss (View dismissView, int dismissPosition, bool doPendingDismiss)
		{
			pendingDismisses.Add (new PendingDismissData (this, dismissPosition, dismissView));
			dismissAnimationRefCount = Math.Max (0, dismissAnimationRefCount - 1);
			if (doPendingDismiss && dismissAnimationRefCount == 0)
				handlerPendingDismisses (dismissView.Height);
		}

		/// <summary>
		/// Reports the pending dismisses in descending order. The stand-in's rows never shrink, so
		/// originalHeight has nothing to restore.
		/// </summary>
		public void handlerPendingDismisses (int originalHeight)
		{
			pendingDismisses.Sort ((a, b) => a.compareTo (b));
			swipeListView.onDismiss (pendingDismisses.Select (d => d.position).ToArray ());
			resetPendingDismisses ();
		}

		public void resetPendingDismisses ()
		{
			foreach (var data in pendingDismisses) {
				data.view.TranslationX = 0;
				opened.Remove (data.position);
				openedRight.Remove (data.position);
			}
			pendingDismisses.Clear ();
		}

		// Scrolling: a moving list takes no swipes, and closes its open rows when so set.

		public AbsListView.IOnScrollListener makeScrollListener ()
		{
			return new ScrollListener { owner = this };
		}

		sealed class ScrollListener : Java.Lang.Object, AbsListView.IOnScrollListener
		{
			internal SwipeListViewTouchListener owner;
			bool atFirst, atLast;

			public void OnScrollStateChanged (AbsListView view, ScrollState scrollState)
			{
				owner.listViewMoving = scrollState != ScrollState.Idle;
				if (owner.listViewMoving && owner.swipeClosesAllItemsWhenListMoves)
					owner.closeOpenedItems ();
			}

			public void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
			{
				bool first = firstVisibleItem == 0, last = totalItemCount > 0 && firstVisibleItem + visibleItemCount >= totalItemCount;
				if (first && !atFirst)
					owner.swipeListView.onFirstListItem ();
				if (last && !atLast)
					owner.swipeListView.onLastListItem ();
				atFirst = first;
				atLast = last;
			}
		}

		[JavaClass ("com/dalvanix/swipelistview/SwipeListViewTouchListener$PendingDismissData")]
		public class PendingDismissData
		{
			public int position;
			public View view;

			public PendingDismissData (SwipeListViewTouchListener owner, int position, View view)
			{
				this.position = position;
				this.view = view;
			}

			/// <summary>
			/// Orders by position, highest first: the order in which rows are dismissed.
			/// </summary>
			public int compareTo (object other)
			{
				return ((PendingDismissData) other).position - position;
			}
		}
	}
}
