/*
 * Launches the app on a process-wide device and checks the splash screen, the database copy and
 * the shelf. Phone.Start points EXTERNAL_STORAGE and ANDROID_DATA at new empty temp directories,
 * then launches, so each test begins with no copied database and no saved settings. Scalar and the
 * shelf test open majamie.db under the current storage directory directly, to read or change what
 * the app copied. Tests share one device, so they run one at a time.
 */
using System;
using System.IO;
using AndroidHost;
using Mono.Data.Sqlite;
using Xunit;

// The device is one process-wide phone, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace App7.Tests
{
	/// <summary>
	/// Starts the app on a phone with fresh external storage and app data.
	/// </summary>
	static class Phone
	{
		/// <summary>
		/// Read again on every call, so after each fresh Start it names the newest directory.
		/// </summary>
		public static string Storage => Environment.GetEnvironmentVariable ("EXTERNAL_STORAGE");

		public static Device Start (string activity = null, bool fresh = true)
		{
			// With fresh false the previous directories stay, so a relaunch sees the files and
			// settings of the earlier launch.
			if (fresh) {
				foreach (var name in new[] { "EXTERNAL_STORAGE", "ANDROID_DATA" }) {
					// Each variable gets its own new directory; format "N" gives 32 hex digits
					// with no dashes.
					var dir = Path.Combine (Path.GetTempPath (), "app7-tests", Guid.NewGuid ().ToString ("N"));
					Directory.CreateDirectory (dir);
					Environment.SetEnvironmentVariable (name, dir);
				}
			}
			var app = typeof (Resource).Assembly;
			// With no activity name the app starts at its default activity, which is the splash
			// here.
			return activity == null ? Device.Launch (app) : Device.Launch (app, activity);
		}

		public static Device Shelf ()
		{
			var phone = Start ();
			// The splash switches to the shelf at 3000 ms, as the first launch test brackets with
			// waits of 2900 and 100.
			phone.Run ("wait 3000");
			return phone;
		}

		public static object Scalar (string sql)
		{
			using (var con = new SqliteConnection ("Data Source=" + Path.Combine (Storage, "majamie.db"))) {
				con.Open ();
				// SQLite returns count(*) as a 64-bit integer, so callers compare against 0L and
				// 1L.
				return new SqliteCommand (sql, con).ExecuteScalar ();
			}
		}
	}

	public class LaunchTests
	{
		[Fact]
		public void SplashCopiesTheDatabaseOnceAndOpensTheShelfAfterThreeSeconds ()
		{
			var phone = Phone.Start ();
			Assert.StartsWith ("activity: _Toast", phone.Screen);
			Assert.Equal (0L, Phone.Scalar ("SELECT count(*) FROM BOOKMARK"));
			Assert.StartsWith ("activity: _Toast", phone.Run ("wait 2900"));
			Assert.StartsWith ("activity: mybook", phone.Run ("wait 100"));

			// A second launch keeps the copy, with its changes.
			Phone.Scalar ("INSERT INTO BOOKMARK (page, nass, book) VALUES (7, 'x', 'y')");
			// Relaunching over the same storage must not copy the database again, or the inserted
			// bookmark would be lost.
			Phone.Start (fresh: false);
			Assert.Equal (1L, Phone.Scalar ("SELECT count(*) FROM BOOKMARK"));
		}

		[Fact]
		public void ShelfListsTheBooksWithPageAndNumber ()
		{
			var screen = Phone.Shelf ().Screen;
			using (var con = new SqliteConnection ("Data Source=" + Path.Combine (Phone.Storage, "majamie.db"))) {
				con.Open ();
				var reader = new SqliteCommand ("SELECT tit, id FROM title WHERE lvl = 1", con).ExecuteReader ();
				int row = 0;
				while (reader.Read ()) {
					var at = screen.IndexOf ("row " + row);
					Assert.True (at >= 0, screen);
					// A row's text runs from "row N" to "row N+1", or to the end of the screen
					// when IndexOf finds no next row and returns -1.
					var rowText = screen.Substring (at, (screen.IndexOf ("row " + (row + 1)) is int end && end > at ? end : screen.Length) - at);
					Assert.Contains ("\"" + reader ["tit"] + "\"", rowText);
					Assert.Contains ("\"صفحة " + reader ["id"] + "\"", rowText);
					Assert.Contains ("\"" + (row + 1) + "\"", rowText);
					row++;
				}
				// Exactly three books sit at level 1, and each one got its own row.
				Assert.Equal (3, row);
			}
		}

		[Fact]
		public void ShelfTopBarOpensAuthorsBookmarksSearchAndAbout ()
		{
			var phone = Phone.Shelf ();
			Assert.StartsWith ("activity: authors", phone.Run ("tap btnback"));
			phone.Run ("back");
			Assert.StartsWith ("activity: search_result", phone.Run ("tap search_img"));
			phone.Run ("back");
			Assert.StartsWith ("activity: about", phone.Run ("tap about"));
			phone.Run ("back");
			// With no bookmarks the bookmark screen toasts and closes.
			var screen = phone.Run ("tap bookmark");
			Assert.StartsWith ("activity: mybook", screen);
			Assert.Contains ("toast: لا توجد علامات مرجعية", screen);
		}
	}
}
