using System;

using Android.Views.Animations;


namespace DalvaNix.SwipeListView {
	public class SwipeListViewSwipeModeChangedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		
		/// <summary>
		/// Any caller can set this, unlike the other properties, which only this assembly sets.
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
		/// Carries several row positions per event, not a single Position.
		/// </summary>
		public int[] ReverseSortedPositions { get; internal set; }
		
	}
	
	public class SwipeListViewMovedEventArgs : EventArgs {
		
		public int Position { get; internal set; }
		public float X { get; internal set; }
		
	}
}
