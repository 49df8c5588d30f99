/*
 * Turns Java listener callbacks into .NET delegate calls. ISwipeListViewListenerImplementor
 * creates its own Java peer, and for each callback it invokes the matching public delegate field
 * with the stored sender and a new event-args object, doing nothing when that field is null.
 * __IsEmpty lets a caller check whether every field is unset, and DismissEventArgs carries the
 * positions array to OnDismiss handlers.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace DalvaNix.SwipeListView
{
	public class DismissEventArgs: EventArgs
	{
		/// <summary>
		/// Stored as given, not copied, so handlers see and may modify the same array the callback
		/// received.
		/// </summary>
		int[] reverseSortedPositions;

		public DismissEventArgs(int[] reverseSortedPositions)
		{
			this.reverseSortedPositions = reverseSortedPositions;
		}

		public int[] ReverseSortedPositions {
			get { return reverseSortedPositions; }
		}
	}

	[Register("mono/com/dalvanix/swipelistview/SwipeListViewListenerImplementor")]
	sealed class ISwipeListViewListenerImplementor : Java.Lang.Object, ISwipeListViewListener, IJavaObject, IDisposable
	{
		object sender;

	    /// <summary>
	    /// StartCreateInstance creates the Java object of the registered implementor class through
	    /// its no-argument constructor. FinishCreateInstance completes that construction once
	    /// Handle is set, and the base takes over the local reference.
	    /// </summary>
	    public ISwipeListViewListenerImplementor (object sender)
			: base(
				JNIEnv.StartCreateInstance ("mono/com/dalvanix/swipelistview/SwipeListViewListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			// Passed as the sender argument of every delegate call below.
			this.sender = sender;
		}

		public int OnChangeSwipeMode(int position)
		{
			// The field is copied into a local before the null check, so a reassignment of the
			// field cannot turn it null between the check and the call.
			SwipeListViewOnChangeSwipeModeHandler handler = OnChangeSwipeModeHandler;
			// With no handler, the callback returns 0 to its caller.
			return handler != null ? handler(position) : 0;
		}

		public void OnChoiceChanged(int position, bool selected)
		{
			EventHandler<SwipeListViewChoiceChangedEventArgs> handler = OnChoiceChangedHandler;
			if (handler != null)
				handler(this.sender, new SwipeListViewChoiceChangedEventArgs { Position = position, Selected = selected });
		}

		public void OnChoiceEnded()
		{
			EventHandler handler = OnChoiceEndedHandler;
			if (handler != null)
				handler(this.sender, new EventArgs());
		}

		public void OnChoiceStarted()
		{
			EventHandler handler = OnChoiceStartedHandler;
			if (handler != null)
				handler(this.sender, new EventArgs());
		}

		public void OnClickBackView(int position)
		{
			EventHandler<SwipeListViewClickedEventArgs> handler = OnClickBackViewHandler;
			if (handler != null)
				handler(this.sender, new SwipeListViewClickedEventArgs { Position = position });
		}

		public void OnClickFrontView(int position)
		{
			EventHandler<SwipeListViewClickedEventArgs> handler = OnClickFrontViewHandler;
			if (handler != null)
				handler(this.sender, new SwipeListViewClickedEventArgs { Position = position });
		}

		public void OnClosed(int position, bool selected)
		{
			EventHandler<SwipeListViewClosedEventArgs> handler = OnClosedHandler;
			if (handler != null)
				handler(this.sender, new SwipeListViewClosedEventArgs { Position = position, FromRight = selected });
		}

		public void OnDismiss(int[] reverseSortedPositions)
		{
			EventHandler<DismissEventArgs> handler = OnDismissHandler;
			// Every subscribed handler gets the same array reference through one DismissEventArgs
			// instance.
			if (handler != null)
				handler(this.sender, new DismissEventArgs(reverseSortedPositions));
		}

		public void OnFirstListItem()
		{
			EventHandler handler = OnFirstListItemHandler;
			if (handler != null)
				handler(this.sender, new EventArgs());
		}

		public void OnLastListItem()
		{
			EventHandler handler = OnLastListItemHandler;
			if (handler != null)
				handler(this.sender, new EventArgs());
		}

		public void OnListChanged()
		{
			EventHandler handler = OnListChangedHandler;
			if (handler != null)
				handler(this.sender, new EventArgs());
		}

		public void OnMove(int position, float x)
		{
			EventHandler<SwipeListViewMovedEventArgs> handler = OnMoveHandler;
			if (handler != null)
				handler(this.sender, new SwipeListViewMovedEventArgs { Position = position, X = x });
		}

		public void OnOpened(int position, bool toRight)
		{
			EventHandler<SwipeListViewOpenedEventArgs> handler = OnOpenedHandler;
			if (handler != null)
				handler(this.sender, new SwipeListViewOpenedEventArgs { Position = position, ToRight = toRight });
		}

		public void OnStartClose(int position, bool right)
		{
			EventHandler<SwipeListViewCloseStartedEventArgs> handler = OnStartCloseHandler;
			if (handler != null)
				handler(this.sender, new SwipeListViewCloseStartedEventArgs { Position = position, Right = right });
		}

		public void OnStartOpen(int position, int action, bool right)
		{
			EventHandler<SwipeListViewOpenStartedEventArgs> handler = OnStartOpenHandler;
			if (handler != null)
				handler(this.sender, new SwipeListViewOpenStartedEventArgs { Position = position, Action = action, Right = right });
		}

		/// <summary>
		/// True only when all 15 delegate fields are null; any single assigned field makes it
		/// false.
		/// </summary>
		internal static bool __IsEmpty(ISwipeListViewListenerImplementor value)
		{
			return value.OnChangeSwipeModeHandler == null &&
				value.OnChoiceChangedHandler == null &&
				value.OnChoiceEndedHandler == null &&
				value.OnChoiceStartedHandler == null &&
				value.OnClickBackViewHandler == null &&
				value.OnClickFrontViewHandler == null &&
				value.OnClosedHandler == null &&
				value.OnDismissHandler == null &&
				value.OnFirstListItemHandler == null &&
				value.OnLastListItemHandler == null &&
				value.OnListChangedHandler == null &&
				value.OnMoveHandler == null &&
				value.OnOpenedHandler == null &&
				value.OnStartCloseHandler == null &&
				value.OnStartOpenHandler == null;
		}

		/// <summary>
		/// These are plain public fields, not events, so callers combine or clear them directly.
		/// Each callback reads its field once.
		/// </summary>
		public SwipeListViewOnChangeSwipeModeHandler OnChangeSwipeModeHandler;

		public EventHandler<SwipeListViewChoiceChangedEventArgs> OnChoiceChangedHandler;

		public EventHandler OnChoiceEndedHandler;

		public EventHandler OnChoiceStartedHandler;

		public EventHandler<SwipeListViewClickedEventArgs> OnClickBackViewHandler;

		public EventHandler<SwipeListViewClickedEventArgs> OnClickFrontViewHandler;

		public EventHandler<SwipeListViewClosedEventArgs> OnClosedHandler;

		public EventHandler<DismissEventArgs> OnDismissHandler;

		public EventHandler OnFirstListItemHandler;

		public EventHandler OnLastListItemHandler;

		public EventHandler OnListChangedHandler;

		public EventHandler<SwipeListViewMovedEventArgs> OnMoveHandler;

		public EventHandler<SwipeListViewOpenedEventArgs> OnOpenedHandler;

		public EventHandler<SwipeListViewCloseStartedEventArgs> OnStartCloseHandler;

		public EventHandler<SwipeListViewOpenStartedEventArgs> OnStartOpenHandler;
	}

}
