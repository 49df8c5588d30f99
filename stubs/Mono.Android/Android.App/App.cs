// Stand-in for Android's android.app (Mono.Android's Android.App) and the support library's FragmentActivity:
// activities and their attribute, alert dialogs, the alarm manager and pending intents. The device
// (AndroidHost.Device) creates the activities, keeps the back stack and runs their callbacks.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidHost;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public bool NoHistory { get; set; }
		public string Theme { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Activity : Context
	{
		internal View content;
		internal bool finishing, stopped;
		internal Menu menu;
		internal readonly List<AlertDialog> dialogs = new List<AlertDialog> ();

		public Intent Intent { get; internal set; }

		public LayoutInflater LayoutInflater => new LayoutInflater (this);

		public MenuInflater MenuInflater => new MenuInflater ();

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnRestart ()
		{
		}

		public virtual bool OnCreateOptionsMenu (IMenu menu)
		{
			return true;
		}

		public virtual bool OnOptionsItemSelected (IMenuItem item)
		{
			return false;
		}

		internal void Create ()
		{
			OnCreate (null);
		}

		internal void Restart ()
		{
			OnRestart ();
		}

		public void SetContentView (int layoutResID)
		{
			content = LayoutInflater.Inflate (layoutResID, null);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return content?.FindViewById<T> (id);
		}

		public void RunOnUiThread (Action action)
		{
			// Runs the action at once on the calling thread. Android does so only when called on
			// the UI thread; from any other thread it posts the action to the UI thread's queue.
			action ();
		}

		/// <summary>
		/// Closes the activity once the current callback has returned.
		/// </summary>
		public void Finish ()
		{
			if (finishing)
				return;
			finishing = true;
			Device.Current.Post (() => Device.Current.Remove (this), 0);
		}
	}

	public class AlertDialog : Java.Lang.Object
	{
		internal readonly Activity owner;
		internal string title;
		internal string[] items;
		internal EventHandler<DialogClickEventArgs> itemsHandler;
		internal View view;

		AlertDialog (Builder b)
		{
			owner = b.context as Activity;
			title = b.title;
			items = b.items;
			itemsHandler = b.itemsHandler;
			view = b.view;
		}

		internal void Show ()
		{
			if (owner == null)
				throw new InvalidOperationException ("android.view.WindowManager$BadTokenException: Unable to add window -- token null is not for an application");
			if (!owner.dialogs.Contains (this))
				owner.dialogs.Add (this);
		}

		internal void Dismiss ()
		{
			owner.dialogs.Remove (this);
		}

		public class Builder : Java.Lang.Object
		{
			internal readonly Context context;
			internal string title;
			internal string[] items;
			internal EventHandler<DialogClickEventArgs> itemsHandler;
			internal View view;

			public Builder (Context context)
			{
				this.context = context;
			}

			public Builder SetTitle (string title)
			{
				this.title = title;
				return this;
			}

			public Builder SetView (View view)
			{
				this.view = view;
				return this;
			}

			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler)
			{
				this.items = items;
				itemsHandler = handler;
				return this;
			}

			public AlertDialog Create ()
			{
				return new AlertDialog (this);
			}

			public AlertDialog Show ()
			{
				var dialog = Create ();
				dialog.Show ();
				return dialog;
			}
		}
	}

	public enum AlarmType
	{
		ElapsedRealtime = 3,
	}

	[Flags]
	public enum PendingIntentFlags
	{
		UpdateCurrent = 134217728,
	}

	public sealed class PendingIntent : Java.Lang.Object
	{
		internal readonly Intent intent;
		internal readonly int requestCode;

		PendingIntent (Intent intent, int requestCode)
		{
			this.intent = intent;
			this.requestCode = requestCode;
		}

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			// The context and flags are ignored, and each call gives a new object. On Android,
			// UpdateCurrent makes an existing matching pending intent take the new intent's
			// extras.
			return new PendingIntent (intent, requestCode);
		}
	}

	/// <summary>
	/// The device's alarm clock: an alarm starts its pending intent's activity when the elapsed
	/// time reaches it (the device lets time pass only in `wait`).
	/// </summary>
	public sealed class AlarmManager : Java.Lang.Object
	{
		internal readonly List<KeyValuePair<long, PendingIntent>> alarms = new List<KeyValuePair<long, PendingIntent>> ();

		internal AlarmManager ()
		{
		}

		/// <summary>
		/// The alarm type is ignored here, unlike Android, where the type picks the clock that
		/// triggerAtMillis is measured on.
		/// </summary>
		public void Set (AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			// An alarm for the same pending intent replaces the earlier one.
			alarms.RemoveAll (a => a.Value.requestCode == operation.requestCode && a.Value.intent.ToString () == operation.intent.ToString ());
			alarms.Add (new KeyValuePair<long, PendingIntent> (triggerAtMillis, operation));
		}
	}
}

namespace Android.Support.V4.App
{
	public class FragmentActivity : Android.App.Activity
	{
	}
}
