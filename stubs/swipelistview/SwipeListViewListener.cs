// Replacement for the Java library's interface com.dalvanix.swipelistview.SwipeListViewListener and
// its class BaseSwipeListViewListener, reached only through the JNI stand-in. The list calls them
// through JavaSide.Call, so a managed implementation or subclass is reached as Java would reach it.
using Android.Runtime;

namespace Com.Dalvanix.Swipelistview
{
	[JavaClass ("com/dalvanix/swipelistview/SwipeListViewListener")]
	public interface SwipeListViewListener
	{
		void onOpened (int position, bool toRight);
		void onClosed (int position, bool fromRight);
		void onListChanged ();
		void onMove (int position, float x);
		void onStartOpen (int position, int action, bool right);
		void onStartClose (int position, bool right);
		void onClickFrontView (int position);
		void onClickBackView (int position);
		void onDismiss (int[] reverseSortedPositions);
		int onChangeSwipeMode (int position);
		void onChoiceChanged (int position, bool selected);
		void onChoiceStarted ();
		void onChoiceEnded ();
		void onFirstListItem ();
		void onLastListItem ();
	}

	/// <summary>
	/// Does nothing on every call; onChangeSwipeMode answers 0, which keeps the list's mode.
	/// </summary>
	[JavaClass ("com/dalvanix/swipelistview/BaseSwipeListViewListener")]
	public class BaseSwipeListViewListener : SwipeListViewListener
	{
		public void onOpened (int position, bool toRight) {}
		public void onClosed (int position, bool fromRight) {}
		public void onListChanged () {}
		public void onMove (int position, float x) {}
		public void onStartOpen (int position, int action, bool right) {}
		public void onStartClose (int position, bool right) {}
		public void onClickFrontView (int position) {}
		public void onClickBackView (int position) {}
		public void onDismiss (int[] reverseSortedPositions) {}
		public int onChangeSwipeMode (int position) { return SwipeListView.SWIPE_MODE_DEFAULT; }
		public void onChoiceChanged (int position, bool selected) {}
		public void onChoiceStarted () {}
		public void onChoiceEnded () {}
		public void onFirstListItem () {}
		public void onLastListItem () {}
	}
}
