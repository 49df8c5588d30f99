/*
 * Data classes for the swipe list view's events, each an EventArgs subclass carrying a row
 * position plus, depending on the event, a direction flag, offset, action or selection state,
 * along with a delegate type that returns a swipe mode for a row.
 */
using System;



namespace DalvaNix.SwipeListView {
	public class SwipeListViewSwipeModeChangedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		
		/// <summary>
		/// Unlike every other property in these classes, this setter is public, so code outside the
		/// assembly can assign the value as well as read it.
		/// </summary>
		public int SwipeMode { get; set; }
		
	}
	
	public class SwipeListViewChoiceChangedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		
		public bool Selected { get; internal set; }
		
	}
	
	public class SwipeListViewClickedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		
	}
	
	public class SwipeListViewDismissedEventArgs : EventArgs {
		
		/// <summary>
		/// Holds several row positions in one array rather than the single Position used by the
		/// other classes.
		/// </summary>
		public int[] ReverseSortedPositions { get; internal set; }
		
	}
	
	public class SwipeListViewMovedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		public float X { get; internal set; }
		
	}
	
	public class SwipeListViewOpenStartedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		/// <summary>
		/// A plain int whose allowed values are not defined in these classes.
		/// </summary>
		public int Action { get; internal set; }
		public bool Right { get; internal set; }
		
	}
	
	public class SwipeListViewOpenedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		public bool ToRight { get; internal set; }
		
	}
	
	public class SwipeListViewCloseStartedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		public bool Right { get; internal set; }
		
	}
	
	public class SwipeListViewClosedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		
		/// <summary>
		/// True when the row had been opened to the right.
		/// </summary>
		public bool FromRight { get; internal set; }
		
	}
	
	/// <summary>
	/// Answers the swipe mode for a row at the start of a swipe; 0 keeps the list's mode.
	/// </summary>
	public delegate int SwipeListViewOnChangeSwipeModeHandler (int position);
}
