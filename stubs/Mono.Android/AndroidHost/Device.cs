// Stand-in for the Android device that runs the app: the activity back stack, the main loop with its
// virtual clock, the alarm clock, toasts and the browser, and a text console in place of the touch
// screen. After each command the main loop runs until idle and the screen is printed as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace AndroidHost
{
	public sealed class Device
	{
		/// <summary>
		/// The device that runs the app now (the last one launched or driven).
		/// </summary>
		internal static Device Current;

		sealed class Work
		{
			public long Due, Order;
			public Action Action;
		}

		sealed class ApplicationContext : Context
		{
		}

		sealed class Mistake : Exception
		{
			public Mistake (string message) : base (message) { }
		}

		readonly Assembly app;
		readonly List<Activity> stack = new List<Activity> ();
		readonly List<Work> queue = new List<Work> ();
		long order;
		bool menuOpen, menuWasOpen;
		string error;

		internal readonly AppResources Resources;
		internal readonly Android.Preferences.SharedPreferences Preferences;
		internal readonly AlarmManager Alarms = new AlarmManager ();
		internal readonly Context AppContext = new ApplicationContext ();
		internal readonly List<string> Toasts = new List<string> ();
		internal readonly List<string> Browser = new List<string> ();
		internal long Now;

		Device (Assembly app)
		{
			Current = this;
			this.app = app;
			Resources = new AppResources (app);
			var data = System.Environment.GetEnvironmentVariable ("ANDROID_DATA");
			if (string.IsNullOrEmpty (data))
				data = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "data");
			Preferences = new Android.Preferences.SharedPreferences (Path.Combine (data, "shared_prefs", Resources.Package + "_preferences.xml"));
		}

		/// <summary>
		/// A fresh device running the app's main launcher activity.
		/// </summary>
		public static Device Launch (Assembly app)
		{
			var main = Activities (app).FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ().MainLauncher);
			return Launch (app, main?.Name ?? throw new ArgumentException ("The app has no MainLauncher activity"));
		}

		/// <summary>
		/// A fresh device running the app's activity of that class name.
		/// </summary>
		public static Device Launch (Assembly app, string activityName)
		{
			var device = new Device (app);
			var type = device.ActivityType (activityName) ?? throw new ArgumentException ("The app has no activity " + activityName);
			device.Guard (() => device.Start (new Intent (device.AppContext, type)));
			device.Idle ();
			return device;
		}

		/// <summary>
		/// Reads commands line by line and prints the screen after each; `quit` or the end ends.
		/// </summary>
		public static void RunConsole (Assembly app, TextReader input, TextWriter output)
		{
			var device = Launch (app);
			output.WriteLine (device.Screen);
			string line;
			while ((line = input.ReadLine ()) != null && line.Trim () != "quit") {
				if (line.Trim () == "")
					continue;
				output.WriteLine ();
				output.WriteLine ("> " + line.Trim ());
				output.WriteLine (device.Run (line));
			}
		}

		public Activity Top => stack.Count == 0 ? null : stack [stack.Count - 1];

		/// <summary>
		/// What the app threw out of its last callback (the app then closed, as Android closes it).
		/// </summary>
		public Exception Crash { get; private set; }

		/// <summary>
		/// Runs one command of the user and returns the screen after it.
		/// </summary>
		public string Run (string command)
		{
			Current = this;
			Toasts.Clear ();
			Browser.Clear ();
			Crash = null;
			error = null;
			menuWasOpen = menuOpen;
			menuOpen = false;
			try {
				Guard (() => Do (command.Trim ()));
			} catch (Mistake m) {
				error = m.Message;
			}
			Idle ();
			return Screen;
		}

		// Activities

		static IEnumerable<Type> Activities (Assembly app)
		{
			return app.GetTypes ().Where (t => typeof (Activity).IsAssignableFrom (t) && !t.IsAbstract && t.GetCustomAttribute<ActivityAttribute> () != null);
		}

		Type ActivityType (string name)
		{
			return Activities (app).FirstOrDefault (t => t.Name == name) ?? Activities (app).FirstOrDefault (t => t.Name.Equals (name, StringComparison.OrdinalIgnoreCase));
		}

		internal void Start (Intent intent)
		{
			if (intent.Component != null) {
				Post (() => Open (intent), 0);
			} else if (intent.Action == Intent.ActionView && intent.Data != null) {
				// Android resolves a view intent against the apps' intent filters, so a tel: or
				// mailto: link goes to the matching app. Here any view intent with data is
				// recorded as opened in the browser, whatever its scheme.
				Browser.Add (intent.Data.ToString ());
			} else {
				// Android throws Android.Content.ActivityNotFoundException. This stub throws
				// InvalidOperationException instead, and only its message names
				// ActivityNotFoundException, so catch blocks written for the Android type will not
				// see it.
				throw new InvalidOperationException ("android.content.ActivityNotFoundException: No Activity found to handle " + intent);
			}
		}

		void Open (Intent intent)
		{
			var activity = (Activity) Activator.CreateInstance (intent.Component, true);
			activity.Intent = intent;
			var below = Top;
			if (below != null)
				below.stopped = true;
			stack.Add (activity);
			activity.Create ();
			// An activity kept out of history closes once another one is shown above it.
			if (below != null && !activity.finishing && below.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true)
				below.Finish ();
		}

		internal void Remove (Activity activity)
		{
			stack.Remove (activity);
			activity.dialogs.Clear ();
			Post (() => {
				var top = Top;
				if (top != null && top.stopped) {
					top.stopped = false;
					top.Restart ();
				}
			}, 0);
		}

		// Main loop and clock

		internal void Post (Action action, long delayMillis)
		{
			queue.Add (new Work { Due = Now + Math.Max (0, delayMillis), Order = order++, Action = action });
		}

		/// <summary>
		/// Runs the earliest work due by then, moving the clock to it; false when there is none.
		/// </summary>
		bool RunNext (long until)
		{
			Work next = null;
			foreach (var w in queue) {
				if (w.Due <= until && (next == null || w.Due < next.Due || w.Due == next.Due && w.Order < next.Order))
					next = w;
			}
			if (next == null)
				return false;
			queue.Remove (next);
			Now = Math.Max (Now, next.Due);
			Guard (next.Action);
			return true;
		}

		/// <summary>
		/// Runs everything due now, then the delayed work due within the next second.
		/// </summary>
		void Idle ()
		{
			// On Android, delayed work runs whenever its time comes. Here, after each command,
			// only work due within the next second of the virtual clock runs. Anything posted
			// further ahead waits until a `wait` command advances the clock past it.
			long limit = Now + 1000;
			while (RunNext (Now) || RunNext (limit)) {
			}
		}

		/// <summary>
		/// Lets time pass until then: due work runs, and due alarms fire when asked.
		/// </summary>
		void Advance (long until, bool alarms)
		{
			while (true) {
				if (RunNext (Now))
					continue;
				var alarm = alarms ? Alarms.alarms.Where (a => a.Key <= until).OrderBy (a => a.Key).FirstOrDefault () : default (KeyValuePair<long, PendingIntent>);
				var work = queue.Where (w => w.Due <= until).Select (w => (long?) w.Due).Min ();
				if (alarm.Value != null && (work == null || alarm.Key <= work)) {
					Alarms.alarms.Remove (alarm);
					Now = Math.Max (Now, alarm.Key);
					Guard (() => Start (alarm.Value.intent));
				} else if (!RunNext (until)) {
					break;
				}
			}
			Now = Math.Max (Now, until);
		}

		/// <summary>
		/// Runs app code; what it throws closes the app, as Android closes a crashed app.
		/// </summary>
		void Guard (Action action)
		{
			try {
				action ();
			} catch (Exception ex) when (!(ex is Mistake)) {
				// Android kills the crashed app's whole process. This stub only empties the back
				// stack and the main loop: the pending alarms in Alarms, the Preferences and the
				// app's static fields all stay as they were.
				Crash = ex is TargetInvocationException t && t.InnerException != null ? t.InnerException : ex;
				stack.Clear ();
				queue.Clear ();
			}
		}

		// Commands

		void Do (string command)
		{
			var words = command.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			var top = Top;
			switch (words [0]) {
			case "tap":
			case "hold":
			case "swipe":
				Touch (words, command);
				break;
			case "type":
				var box = Find (Word (words, 1)) as TextView ?? throw new Mistake (words [1] + " is not a text view");
				Usable (box, words [1]);
				box.Text = Rest (command, 2);
				break;
			case "seek":
				var bar = Find (Word (words, 1)) as SeekBar ?? throw new Mistake (words [1] + " is not a seek bar");
				Usable (bar, words [1]);
				bar.SetProgress (Number (Word (words, 2)), true);
				break;
			case "menu":
				var menu = Menu (top);
				if (menu.Items.Count == 0)
					throw new Mistake ("no options menu");
				if (words.Length == 1) {
					menuOpen = true;
				} else {
					var item = menu.Items.FirstOrDefault (i => i.ItemId == Resources.IdOf (words [1])) ?? throw new Mistake ("no menu item " + words [1]);
					top.OnOptionsItemSelected (item);
				}
				break;
			case "pick":
				var dialog = top?.dialogs.LastOrDefault ();
				int n = Number (Word (words, 1));
				if (dialog?.items == null || n < 0 || n >= dialog.items.Length)
					throw new Mistake ("no item " + n + " in a dialog");
				dialog.Dismiss ();
				dialog.itemsHandler?.Invoke (dialog, new DialogClickEventArgs (n));
				break;
			case "back":
				if (top == null)
					throw new Mistake ("no activity");
				if (menuWasOpen)
					break;
				if (top.dialogs.Count > 0)
					top.dialogs.Last ().Dismiss ();
				else
					top.Finish ();
				break;
			case "wait":
				Advance (Now + Number (Word (words, 1)), true);
				break;
			case "start":
				Start (new Intent (AppContext, ActivityType (Word (words, 1)) ?? throw new Mistake ("no activity " + words [1])));
				break;
			case "quit":
				break;
			default:
				throw new Mistake ("unknown command " + words [0]);
			}
		}

		void Touch (string[] words, string command)
		{
			var view = Find (Word (words, 1));
			if (words [0] != "swipe" && words.Length == 2) {
				Usable (view, words [1]);
				if (words [0] == "tap")
					view.PerformClick ();
				else
					view.PerformLongClick ();
				return;
			}
			if (view is WebView web && words [0] == "tap") {
				Usable (web, words [1]);
				web.Follow (web.Link (Rest (command, 2)) ?? throw new Mistake ("no link " + Rest (command, 2) + " in " + words [1]));
				return;
			}
			var list = view as AbsListView ?? throw new Mistake (words [1] + " is not a list");
			Usable (list, words [1]);
			int row = Number (Word (words, 2));
			if (row < 0 || row >= list.ChildCount)
				throw new Mistake ("no row " + row + " in " + words [1]);
			float y = row * View.RowHeight + View.RowHeight / 2;
			if (words [0] == "hold") {
				list.PerformItemLongClick (row);
			} else if (words [0] == "swipe") {
				var left = Word (words, 3) == "left";
				if (!left && words [3] != "right")
					throw new Mistake ("swipe left or right");
				float x = left ? 1000 : 80;
				long down = Now;
				Event (list, down, MotionEventActions.Down, x, y);
				for (int i = 1; i <= 10; i++)
					Event (list, down + 10 * i, MotionEventActions.Move, x += left ? -90 : 90, y);
				Event (list, down + 110, MotionEventActions.Up, x, y);
			} else if (words.Length > 3) {
				var target = list.GetChildAt (row).FindViewById (Resources.IdOf (words [3])) ?? throw new Mistake ("no view " + words [3] + " in row " + row);
				Usable (target, words [3]);
				target.PerformClick ();
			} else {
				Event (list, Now, MotionEventActions.Down, View.ScreenWidth / 2, y);
				Event (list, Now + 10, MotionEventActions.Up, View.ScreenWidth / 2, y);
			}
		}

		void Event (View view, long time, MotionEventActions action, float x, float y)
		{
			Advance (time, false);
			var e = MotionEvent.Obtain (time, time, action, x, y, 0);
			view.DispatchTouchEvent (e);
			e.Recycle ();
		}

		/// <summary>
		/// The view of that id on the screen: in the dialog when one is open.
		/// </summary>
		View Find (string idName)
		{
			var top = Top ?? throw new Mistake ("no activity");
			int id = Resources.IdOf (idName);
			if (id == -1)
				throw new Mistake ("no id " + idName);
			var dialog = top.dialogs.LastOrDefault ();
			var root = dialog != null ? dialog.view : top.content;
			return root?.FindViewById (id) ?? throw new Mistake ("no view " + idName + (dialog != null ? " in the dialog" : ""));
		}

		static void Usable (View view, string name)
		{
			if (!view.IsShown)
				throw new Mistake (name + " is not visible");
			if (!view.Enabled)
				throw new Mistake (name + " is not enabled");
		}

		Menu Menu (Activity top)
		{
			if (top == null)
				throw new Mistake ("no activity");
			if (top.menu == null) {
				top.menu = new Menu ();
				if (!top.OnCreateOptionsMenu (top.menu))
					top.menu.Items.Clear ();
			}
			return top.menu;
		}

		static string Word (string[] words, int index)
		{
			return index < words.Length ? words [index] : throw new Mistake ("the command " + words [0] + " needs more words");
		}

		static string Rest (string command, int words)
		{
			// With fewer words than that the rest is empty (`type ID` alone clears the box).
			for (int i = 0; i < words; i++) {
				int space = command.IndexOf (' ');
				command = space < 0 ? "" : command.Substring (space + 1).TrimStart (' ');
			}
			return command;
		}

		static int Number (string word)
		{
			return int.TryParse (word, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : throw new Mistake (word + " is not a number");
		}

		// Screen

		public string Screen {
			get {
				var sb = new StringBuilder ();
				var top = Top;
				sb.Append ("activity: ").Append (top == null ? "none" : top.GetType ().Name).Append ('\n');
				if (top?.content != null)
					Tree (sb, top.content, 0);
				var dialog = top?.dialogs.LastOrDefault ();
				if (dialog != null) {
					sb.Append ("dialog:").Append (dialog.title == null ? "" : " " + Quote (dialog.title)).Append ('\n');
					for (int i = 0; i < (dialog.items?.Length ?? 0); i++)
						sb.Append ("  item ").Append (i).Append (' ').Append (Quote (dialog.items [i])).Append ('\n');
					if (dialog.view != null)
						Tree (sb, dialog.view, 1);
				}
				if (menuOpen && top?.menu != null) {
					sb.Append ("menu:\n");
					foreach (var item in top.menu.Items)
						sb.Append ("  ").Append (IdName (item.ItemId)).Append (' ').Append (Quote (item.Title ?? "")).Append ('\n');
				}
				foreach (var toast in Toasts)
					sb.Append ("toast: ").Append (toast).Append ('\n');
				foreach (var url in Browser)
					sb.Append ("browser: ").Append (url).Append ('\n');
				if (Crash != null)
					sb.Append ("crash: ").Append (Crash.GetType ().FullName).Append (": ").Append (Crash.Message.Replace ("\r", "").Replace ('\n', ' ')).Append ('\n');
				if (error != null)
					sb.Append ("error: ").Append (error).Append ('\n');
				return sb.ToString ().TrimEnd ('\n');
			}
		}

		void Tree (StringBuilder sb, View view, int depth)
		{
			if (view.Visibility != ViewStates.Visible)
				return;
			sb.Append (' ', depth * 2).Append (IdName (view.Id)).Append (' ').Append (view.GetType ().Name).Append (view.Describe ()).Append ('\n');
			if (view is AbsListView list) {
				for (int i = 0; i < list.ChildCount; i++) {
					var row = list.GetChildAt (i);
					sb.Append (' ', depth * 2 + 2).Append ("row ").Append (i);
					if (list.GetType () != typeof (ListView))
						sb.Append (Moved (row) ? " open" : " closed");
					sb.Append ('\n');
					Tree (sb, row, depth + 2);
				}
			} else {
				foreach (var child in view.children)
					Tree (sb, child, depth + 1);
			}
		}

		static bool Moved (View view)
		{
			return view.TranslationX != 0 || view.children.Any (Moved);
		}

		string IdName (int id)
		{
			return id == -1 ? "-" : Resources.NameOf ("Id", id) ?? id.ToString (CultureInfo.InvariantCulture);
		}

		internal static string Quote (string text)
		{
			return "\"" + text.Replace ("\r", "").Replace ("\n", "\\n") + "\"";
		}
	}
}
