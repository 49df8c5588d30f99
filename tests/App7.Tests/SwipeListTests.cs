/*
 * Tests the swipe list library on a list built here, then tests the shelf's own swipe list.
 * NewList launches the app at the about screen, builds a SwipeListView from a hand-made attribute
 * set and adds a four-row adapter; it also sets the phone field that Wait uses, so it must be
 * called first. Touches are synthetic motion events at y = row * 100 + 50, the middle of each
 * 100-pixel row, and the asserts take the row to be 1080 pixels wide. Listeners record calls as
 * strings, and the asserts compare those records and the front views' translation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidHost;
using DalvaNix.SwipeListView;
using Xunit;

namespace App7.Tests
{
	/// <summary>
	/// The swipe list library (L1-L4 and its rules), on rows made here, and the shelf's swipe list (J3).
	/// </summary>
	public class SwipeListTests
	{
		/// <summary>
		/// Rows gives its back and front views these ids, and Attrs hands the same ids to the list,
		/// so the list finds both views in each row.
		/// </summary>
		const int Front = 0x7f7f0001, Back = 0x7f7f0002;

		/// <summary>
		/// A layout element's attributes, as the inflater hands them to the list.
		/// </summary>
		sealed class Attrs : Java.Lang.Object, IAttributeSet
		{
			/// <summary>
			/// The offsets set how far an opened row stays visible: on a 1080-wide row, a left
			/// swipe moves the front to -(1080 - 200) = -880 and a right swipe to 1080 - 300 = 780.
			/// </summary>
			readonly Dictionary<string, string> values = new Dictionary<string, string> {
				["swipeMode"] = "both", ["swipeOffsetLeft"] = "200dp", ["swipeOffsetRight"] = "300dp", ["swipeAnimationTime"] = "100",
			};

			/// <summary>
			/// Any other attribute name returns null, leaving the list's own default.
			/// </summary>
			public string GetAttributeValue (string ns, string name) => values.TryGetValue (name, out var v) ? v : null;
			/// <summary>
			/// Other resource attributes get the fallback the caller passes in.
			/// </summary>
			public int GetAttributeResourceValue (string ns, string name, int fallback) => name == "swipeFrontView" ? Front : name == "swipeBackView" ? Back : fallback;
		}

		/// <summary>
		/// Rows with a back view under a front view.
		/// </summary>
		sealed class Rows : BaseAdapter<string>
		{
			readonly Context context;
			public Rows (Context context) { this.context = context; }
			public override int Count => 4;
			public override string this [int position] => "row " + position;
			public override long GetItemId (int position) => position;

			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				// A handed-back row is returned unchanged, so it keeps its texts and its earlier
				// registration.
				if (convertView != null)
					return convertView;
				var row = new RelativeLayout (context, null);
				// The back view is added first so the front view lies over it.
				row.AddView (new TextView (context, null) { Id = Back, Text = "back" });
				row.AddView (new TextView (context, null) { Id = Front, Text = this [position] });
				((SwipeListView) parent).Recycle (row, position);
				return row;
			}
		}

		sealed class Recorder : BaseSwipeListViewListener
		{
			public readonly List<string> Calls = new List<string> ();
			public override void OnClickFrontView (int p0) => Calls.Add ("front " + p0);
			public override void OnOpened (int p0, bool p1) => Calls.Add ("opened " + p0);
			public override void OnClosed (int p0, bool p1) => Calls.Add ("closed " + p0);
			public override void OnDismiss (int[] p0) => Calls.Add ("dismiss " + string.Join (",", p0));
			public override void OnChoiceStarted () => Calls.Add ("choice started");
			public override void OnChoiceEnded () => Calls.Add ("choice ended");
			// Row 3 may not swipe; the others keep the list's mode through the Java-side default.
			public override int OnChangeSwipeMode (int p0) => p0 == 3 ? SwipeListView.SwipeModeNone : base.OnChangeSwipeMode (p0);
		}

		/// <summary>
		/// A touch listener made from C#, showing the queries that the binding keeps protected.
		/// </summary>
		sealed class Probe : SwipeListViewTouchListener
		{
			public Probe (SwipeListView list) : base (list, Front, Back) { }
			public int Count => CountSelected;
			/// <summary>
			/// The positions come back as Java Integer objects and are unwrapped to ints.
			/// </summary>
			public IEnumerable<int> Selected => PositionsSelected.Select (i => i.IntValue ());
			public bool Checked (int position) => IsChecked (position);
			/// <summary>
			/// Hides the protected Dismiss behind a public one of the same signature.
			/// </summary>
			public new int Dismiss (int position) => base.Dismiss (position);
		}

		Device phone;

		SwipeListView NewList ()
		{
			phone = Phone.Start ("about");
			var list = new SwipeListView (phone.Top, new Attrs ());
			list.Adapter = new Rows (phone.Top);
			return list;
		}

		void Wait () => phone.Run ("wait 500");

		/// <summary>
		/// The front view's translation shows the row's state: 0 when closed, -880 or 780 when
		/// open.
		/// </summary>
		static float X (SwipeListView list, int row) => list.GetChildAt (row).FindViewById (Front).TranslationX;

		static void Touch (View list, MotionEventActions action, float x, int row)
		{
			// The down and event times and the meta state are all zero; row 2, for example, is
			// touched at y 250.
			list.DispatchTouchEvent (MotionEvent.Obtain (0, 0, action, x, row * 100 + 50, 0));
		}

		/// <summary>
		/// x 540 is the middle of the 1080-pixel row.
		/// </summary>
		static void Tap (View list, int row, float x = 540)
		{
			Touch (list, MotionEventActions.Down, x, row);
			Touch (list, MotionEventActions.Up, x, row);
		}

		static void Swipe (View list, int row, bool left)
		{
			// A left swipe goes from x 1000 down to 100 in ten 90-pixel moves, and a right swipe
			// from 80 up to 980; the up lands where the last move ended.
			float x = left ? 1000 : 80;
			Touch (list, MotionEventActions.Down, x, row);
			for (int i = 0; i < 10; i++)
				Touch (list, MotionEventActions.Move, x += left ? -90 : 90, row);
			Touch (list, MotionEventActions.Up, x, row);
		}

		[Fact]
		public void L1_TapAndSwipeRaiseTheListEvents ()
		{
			var list = NewList ();
			var seen = new List<string> ();
			list.FrontViewClicked += (s, e) => seen.Add ("front " + e.Position);
			list.BackViewClicked += (s, e) => seen.Add ("back " + e.Position);
			list.ItemOpenStarted += (s, e) => seen.Add ($"open {e.Position} {e.Action} {e.Right}");
			Tap (list, 1);
			Swipe (list, 2, left: true);
			Wait ();
			// The swiped row opens to 200 pixels of front view left on screen.
			Assert.Equal (-(1080 - 200), X (list, 2));
			Tap (list, 2);
			// With row 2's front at -880 its right edge is at 200, so x 540 hits the back view and
			// x 100 the front.
			Tap (list, 2, x: 100);
			Assert.Equal (new[] { "front 1", "open 2 0 False", "back 2", "front 2" }, seen);
			Swipe (list, 0, left: false);
			Wait ();
			Assert.Equal (1080 - 300, X (list, 0));
		}

		[Fact]
		public void L2_ListenerSubclassHearsTheCallbacksThroughItsOverrides ()
		{
			var list = NewList ();
			var recorder = new Recorder ();
			list.SetSwipeListViewListener (recorder);
			Tap (list, 0);
			Swipe (list, 1, left: true);
			Swipe (list, 3, left: true);
			Wait ();
			list.CloseAnimate (1);
			Wait ();
			// Row 3 refused its swipe through OnChangeSwipeMode, so it adds no record and stays at
			// 0.
			Assert.Equal (new[] { "front 0", "opened 1", "closed 1" }, recorder.Calls);
			Assert.Equal (0, X (list, 3));
		}

		[Fact]
		public void L3_TouchListenerFromCSharpDrivesTheList ()
		{
			var list = NewList ();
			var recorder = new Recorder ();
			list.SetSwipeListViewListener (recorder);
			var touch = new Probe (list);
			list.SetOnTouchListener (touch);
			touch.SetSwipeMode (SwipeListView.SwipeModeLeft);
			// In left mode with the choice action, left swipes select rows instead of opening
			// them, and right swipes are ignored.
			touch.SwipeActionLeft = SwipeListView.SwipeActionChoice;
			Assert.Equal (SwipeListView.SwipeActionChoice, touch.SwipeActionLeft);
			Swipe (list, 2, left: true);
			Swipe (list, 0, left: true);
			Swipe (list, 1, left: false);
			Wait ();
			// Rows swiped as 2 then 0 come back sorted as 0, 2; the right swipe on row 1 selected
			// nothing.
			Assert.Equal (new[] { 0, 2 }, touch.Selected);
			Assert.True (touch.Checked (2) && !touch.Checked (1));
			// Swiping a selected row again clears it, and clearing the last one ends the choice.
			Swipe (list, 2, left: true);
			Assert.Equal (1, touch.Count);
			Swipe (list, 0, left: true);
			Wait ();
			Assert.Equal (0, touch.Count);
			Assert.Equal (new[] { "choice started", "choice ended" }, recorder.Calls);
			Assert.All (Enumerable.Range (0, 4), row => Assert.Equal (0, X (list, row)));

			touch.SetEnabled (false);
			// A disabled listener refuses even a down touch.
			Assert.False (touch.OnTouch (list, MotionEvent.Obtain (0, 0, MotionEventActions.Down, 540, 50, 0)));
			touch.SetEnabled (true);
			// The scroll listener marks the list as moving once touch scrolling starts.
			touch.MakeScrollListener ().OnScrollStateChanged (list, ScrollState.TouchScroll);
			Assert.True (touch.IsListViewMoving);

			var data = new SwipeListViewTouchListener.PendingDismissData (touch, 3, list.GetChildAt (3));
			Assert.Equal (3, data.Position);
			Assert.Same (list.GetChildAt (3), data.View);
			// Compared with position 1, position 3 sorts first, so pending dismissals order by
			// highest position first.
			Assert.True (data.CompareTo (new SwipeListViewTouchListener.PendingDismissData (touch, 1, null)) < 0);
		}

		[Fact]
		public void L4_JavaNamesMapToTheManagedTypes ()
		{
			Assert.Equal (typeof (SwipeListView), Java.Interop.TypeManager.GetJavaToManagedType ("com/dalvanix/swipelistview/SwipeListView"));
			Assert.Equal (typeof (SwipeListViewTouchListener.PendingDismissData), Java.Interop.TypeManager.GetJavaToManagedType ("com/dalvanix/swipelistview/SwipeListViewTouchListener$PendingDismissData"));
			// An unknown Java name maps to no type.
			Assert.Null (Java.Interop.TypeManager.GetJavaToManagedType ("com/dalvanix/swipelistview/Missing"));

			// The listener object is created on the Java side first and wrapped afterwards, so
			// wrapping must give the managed listener type.
			var handle = JNIEnv.StartCreateInstance ("com/dalvanix/swipelistview/BaseSwipeListViewListener", "()V");
			JNIEnv.FinishCreateInstance (handle, "()V");
			var listener = Java.Lang.Object.GetObject<ISwipeListViewListener> (handle, JniHandleOwnership.DoNotTransfer);
			Assert.IsType<BaseSwipeListViewListener> (listener);
			// The default listener leaves each row in the list's own mode.
			Assert.Equal (SwipeListView.SwipeModeDefault, listener.OnChangeSwipeMode (1));
		}

		[Fact]
		public void SwipeModeLeftIgnoresRightSwipesAndDismissReportsRowsHighestFirst ()
		{
			var list = NewList ();
			var recorder = new Recorder ();
			list.SetSwipeListViewListener (recorder);
			var touch = new Probe (list);
			list.SetOnTouchListener (touch);
			touch.SetSwipeMode (SwipeListView.SwipeModeLeft);
			touch.SwipeActionLeft = SwipeListView.SwipeActionDismiss;
			Swipe (list, 1, left: false);
			Wait ();
			Assert.Empty (recorder.Calls);
			Swipe (list, 0, left: true);
			Swipe (list, 2, left: true);
			// The returned value matches the swipeAnimationTime set in Attrs.
			Assert.Equal (100, touch.Dismiss (1));
			Wait ();
			// All three dismissals arrive in one callback, highest row first.
			Assert.Equal (new[] { "dismiss 2,1,0" }, recorder.Calls);
			// The dismissed row's view is back at translation 0.
			Assert.Equal (0, list.GetChildAt (2).TranslationX);
		}

		[Fact]
		public void OpeningARowThenClosingTheOpenOnesLeavesOnlyThatRowOpen ()
		{
			var list = NewList ();
			list.OpenAnimate (1);
			Wait ();
			list.OpenAnimate (2);
			// Row 1 closes while row 2, opened just before, stays at -880.
			list.CloseOpenedItems ();
			Wait ();
			Assert.Equal (new[] { 0f, -880f }, new[] { X (list, 1), X (list, 2) });
			list.CloseAnimate (2);
			// After row 2 closes, the call has no open row left to act on, and row 2 stays at 0.
			list.CloseOpenedItems ();
			Wait ();
			Assert.Equal (0, X (list, 2));
		}

		[Fact]
		public void J3_ShelfRowOpensOnTapOrSwipeAndTheOthersClose ()
		{
			var shelf = Phone.Shelf ();
			Assert.Contains ("row 1 open", shelf.Run ("tap lstMyBooks 1"));
			// A second tap on the same row closes it again.
			Assert.Contains ("row 1 closed", shelf.Run ("tap lstMyBooks 1"));
			shelf.Run ("tap lstMyBooks 1");
			// Swiping another row open closes the row that was open.
			var screen = shelf.Run ("swipe lstMyBooks 2 left");
			Assert.Contains ("row 1 closed", screen);
			Assert.Contains ("row 2 open", screen);
			Assert.StartsWith ("activity: Recites", shelf.Run ("tap lstMyBooks 2 btn_book"));
		}
	}
}
