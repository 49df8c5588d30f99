using System;
using Android.Runtime;

namespace DalvaNix.SwipeListView {

	/// <summary>
	/// The Java listener interface. A Java object that implements it is wrapped by
	/// ISwipeListViewListenerInvoker; a managed implementation gets a Java peer whose calls come
	/// back through the connectors named below.
	/// </summary>
	[Register ("com/dalvanix/swipelistview/SwipeListViewListener", "", "DalvaNix.SwipeListView.ISwipeListViewListenerInvoker")]
	public partial interface ISwipeListViewListener : IJavaObject {

		/// <summary>
		/// Asked when a swipe starts on a row: 0 keeps the list's swipe mode, any other value is
		/// the mode for that row.
		/// </summary>
		[Register ("onChangeSwipeMode", "(I)I", "GetOnChangeSwipeMode_IHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		int OnChangeSwipeMode (int position);

		[Register ("onChoiceChanged", "(IZ)V", "GetOnChoiceChanged_IZHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnChoiceChanged (int position, bool selected);

		[Register ("onChoiceEnded", "()V", "GetOnChoiceEndedHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnChoiceEnded ();

		[Register ("onChoiceStarted", "()V", "GetOnChoiceStartedHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnChoiceStarted ();

		[Register ("onClickBackView", "(I)V", "GetOnClickBackView_IHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnClickBackView (int position);

		[Register ("onClickFrontView", "(I)V", "GetOnClickFrontView_IHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnClickFrontView (int position);

		[Register ("onClosed", "(IZ)V", "GetOnClosed_IZHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnClosed (int position, bool selected);

		/// <summary>
		/// The positions of the rows dismissed together, highest first.
		/// </summary>
		[Register ("onDismiss", "([I)V", "GetOnDismiss_arrayIHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnDismiss (int[] reverseSortedPositions);

		[Register ("onFirstListItem", "()V", "GetOnFirstListItemHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnFirstListItem ();

		[Register ("onLastListItem", "()V", "GetOnLastListItemHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnLastListItem ();

		[Register ("onListChanged", "()V", "GetOnListChangedHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnListChanged ();

		[Register ("onMove", "(IF)V", "GetOnMove_IFHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnMove (int position, float x);

		[Register ("onOpened", "(IZ)V", "GetOnOpened_IZHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnOpened (int position, bool toRight);

		[Register ("onStartClose", "(IZ)V", "GetOnStartClose_IZHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnStartClose (int position, bool right);

		[Register ("onStartOpen", "(IIZ)V", "GetOnStartOpen_IIZHandler:DalvaNix.SwipeListView.ISwipeListViewListenerInvoker, DalvaNix.SwipeListView")]
		void OnStartOpen (int position, int action, bool right);

	}
}
