/*
 * Drives every screen through text commands and checks the text dump of the screen. Every test
 * starts from a freshly launched phone: Book opens a shelf row and taps its book button, and At
 * starts a named activity directly. Do runs commands in turn. Texts pulls the quoted text of every
 * view with one id out of the dump, which lists each view as id, type and quoted text on its own
 * line. Relaunches with fresh false check what the app saved across runs.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Widget;
using AndroidHost;
using Xunit;

namespace App7.Tests
{
	/// <summary>
	/// Every screen of the app (J4-J16) and the rules they rest on, driven through the device as a user would.
	/// </summary>
	public class ScreenTests
	{
		/// <summary>
		/// Runs the commands in turn and returns the last screen.
		/// </summary>
		static string Do (Device phone, params string[] commands)
		{
			// Each command's screen is dropped; only the screen after the last command counts.
			foreach (var command in commands)
				phone.Run (command);
			return phone.Screen;
		}

		/// <summary>
		/// The texts that views of that id show, top to bottom (one per list row).
		/// </summary>
		static string[] Texts (string screen, string id)
		{
			// Multiline lets ^ match at each line start, and \w+ skips the view's type, so a line
			// such as `  Text1 TextView "abc"` yields abc. The ids used here are plain words, so
			// they go into the pattern unescaped.
			return Regex.Matches (screen, "^ *" + id + " \\w+ \"([^\"]*)\"", RegexOptions.Multiline).Cast<Match> ().Select (m => m.Groups [1].Value).ToArray ();
		}

		/// <summary>
		/// The shelf with its book at that row opened, as Recites.
		/// </summary>
		static Device Book (int row)
		{
			var phone = Phone.Shelf ();
			// The first tap opens the swiped row, which shows its buttons; the second taps
			// btn_book inside that row.
			Do (phone, "tap lstMyBooks " + row, "tap lstMyBooks " + row + " btn_book");
			return phone;
		}

		/// <summary>
		/// The app launched, then that screen started by name.
		/// </summary>
		static Device At (string activity)
		{
			var phone = Phone.Start ();
			// The activity is started by name without waiting out the splash.
			phone.Run ("start " + activity);
			return phone;
		}

		/// <summary>
		/// The expected dump text of the first book's first page, with its {red} markup and with
		/// newlines shown as backslash-n, as the dump escapes them.
		/// </summary>
		const string Sabr = "\\n[{red}باب الصبر{/red}]\\nقال الحكيم: \\nالصبر مفتاح الفرج\\nثم قال: \\nمن صبر ظفر\\n.";

		[Fact]
		public void J4_ShelfRowButtonsOpenTheBookItsAboutPageAndItsAuthor ()
		{
			// The last book's range ends at its own id: it holds the titles after it (21, 25).
			var phone = Book (2);
			Assert.StartsWith ("activity: Recites", phone.Screen);
			Assert.Equal (new[] { "باب ذكر الموت", "باب الصبر على البلاء" }, Texts (phone.Screen, "Text1"));
			// Closing the book returns to the shelf with row 2 still open, so its about button can
			// be tapped directly.
			var screen = Do (phone, "back", "tap lstMyBooks 2 btn_about_book");
			Assert.Contains ("webView1 WebView \"مجموعة المواعظ\\n", screen);
			Assert.Contains ("url=file:///android_asset/2.htm", screen);
			Assert.Contains ("url=file:///android_asset/i_2.htm", Do (phone, "back", "tap lstMyBooks 2 btn_author"));
		}

		[Fact]
		public void J5_ShelfFontSizeDialogShowsTheSavedSizeAndSavesTheNewOne ()
		{
			var phone = Phone.Shelf ();
			// On new storage the shelf's size dialog starts at 20 out of 100.
			Assert.Contains ("dialog:\n  - LinearLayout\n    songProgressBar SeekBar progress=20/100", phone.Run ("menu actionSearch"));
			Do (phone, "seek songProgressBar 35", "back");
			// A relaunch over the same storage must come back with the size saved by the seek bar.
			phone = Phone.Start (fresh: false);
			phone.Run ("wait 3000");
			Assert.Contains ("songProgressBar SeekBar progress=35/100", phone.Run ("menu actionSearch"));
		}

		[Fact]
		public void J6_ContentsFilterSearchDrillAndOpenAPage ()
		{
			var phone = Book (0);
			Assert.Equal (new[] { "باب الصبر", "باب الشكر", "باب التواضع" }, Texts (phone.Screen, "Text1"));
			// A row view that scrolling hands on to another row drills into the row it now shows.
			var list = phone.Top.FindViewById<ListView> (Resource.Id.listView1);
			// Child 0's view is handed back to GetView for position 1, as list recycling would do.
			list.Adapter.GetView (1, list.GetChildAt (0), list);
			// Position 1 has no sub-titles, so the toast appears and the list keeps its three
			// rows.
			Assert.Contains ("toast: لا توجد عناوين فرعية....", phone.Run ("tap listView1 0 Image"));
			Assert.Equal (3, Texts (phone.Screen, "Text1").Length);

			// Typing filters the level-1 titles, and go then also lists the matching sub-titles
			// under them.
			Assert.Equal (new[] { "باب الصبر" }, Texts (phone.Run ("type textView1 الصبر"), "Text1"));
			Assert.Equal (new[] { "باب الصبر", "فصل في فضل الصبر", "فصل في أقسام الصبر" }, Texts (phone.Run ("tap go"), "Text1"));
			// Clearing the box restores the full list of three.
			Assert.Equal (3, Texts (phone.Run ("type textView1"), "Text1").Length);

			Assert.Equal (new[] { "فصل في فضل الصبر", "فصل في أقسام الصبر" }, Texts (phone.Run ("tap listView1 0 Image"), "Text1"));
			// The second sub-title has nothing under it, so the list stays at two rows.
			Assert.Contains ("toast: لا توجد عناوين فرعية....", phone.Run ("tap listView1 1 Image"));
			Assert.Equal (2, Texts (phone.Screen, "Text1").Length);
			// Typing goes back to level 2, and the arrow then drills from there.
			Do (phone, "type textView1 الصبر");
			Assert.Equal (new[] { "فصل في فضل الصبر", "فصل في أقسام الصبر" }, Texts (phone.Run ("tap listView1 0 Image"), "Text1"));

			// Tapping a row, rather than its arrow image, opens the page with the book's heading
			// and its page number.
			var page = phone.Run ("tap listView1 1");
			Assert.StartsWith ("activity: nass", page);
			Assert.Contains ("textView2 TextView \"مجموعة الأخلاق\"", page);
			Assert.Contains ("textView3 TextView \"صفحة 6\"", page);
		}

		[Fact]
		public void J7_PageShowsItsTextHeadingNumberAndSavedSizeAndTurns ()
		{
			var phone = Phone.Shelf ();
			// The size set on the shelf applies to the page text only; the heading keeps size 20.
			Do (phone, "menu actionSearch", "seek songProgressBar 31", "back");
			var page = Do (phone, "tap lstMyBooks 0", "tap lstMyBooks 0 btn_book", "tap listView1 0");
			Assert.Contains ("textView2 TextView \"مجموعة الأخلاق\" size=20", page);
			Assert.Contains ("textView1 TextView \"" + Sabr + "\" size=31", page);
			Assert.Contains ("textView3 TextView \"صفحة 4\"", page);

			// addButton goes to the next page and btnpre back; the heading stays the same across
			// pages.
			page = phone.Run ("tap addButton");
			Assert.Contains ("textView1 TextView \"\\n[فصل في فضل الصبر]\\nمن تحمل", page);
			Assert.Contains ("textView3 TextView \"صفحة 5\"", page);
			Assert.Contains ("textView2 TextView \"مجموعة الأخلاق\"", page);
			Assert.Contains ("textView3 TextView \"صفحة 4\"", phone.Run ("tap btnpre"));
		}

		[Fact]
		public void J8_PageButtonAndMenuSaveBookmarks ()
		{
			var phone = Book (0);
			phone.Run ("tap listView1 0");
			// The menu saves a bookmark and stays on the page, while btnIndex saves one and opens
			// the bookmark list.
			var screen = phone.Run ("menu BookMarkitem");
			Assert.StartsWith ("activity: nass", screen);
			Assert.Contains ("toast: تم الاضافة كعلامة مرجعية", screen);

			screen = phone.Run ("tap btnIndex");
			Assert.StartsWith ("activity: bookmark", screen);
			Assert.Contains ("toast: تم الاضافة كعلامة مرجعية", screen);
			// Both save the row id and the heading; the menu the marked-up text, the button the text shown.
			Assert.Equal (new[] { "صفحة 2", "صفحة 2" }, Texts (screen, "textView10"));
			// Rows are listed in save order: the menu's one first, then the button's.
			Assert.Equal (new[] { Sabr, "[باب الصبر] قال الحكيم: الصبر مفتاح الفرج ثم قال: من صبر ظفر ." }, Texts (screen, "textView3"));
			Assert.Equal (new[] { "مجموعة الأخلاق", "مجموعة الأخلاق" }, Texts (screen, "txtcount"));
			// Opening a saved bookmark returns to the same page that was saved, numbered 4.
			Assert.Contains ("textView3 TextView \"صفحة 4\"", phone.Run ("tap content_listView1 1"));
			// The page closed itself when it saved.
			Assert.StartsWith ("activity: Recites", Do (phone, "back", "back"));
		}

		[Fact]
		public void J9_PageFontSizeDialogResizesAtOnceAndSaves ()
		{
			var phone = Book (0);
			// On new storage a page starts at size 23, and its dialog's seek bar runs to 50, not
			// 100 as on the shelf.
			Assert.Contains ("size=23", phone.Run ("tap listView1 0"));
			Assert.Contains ("textSizeDialog SeekBar progress=23/50", phone.Run ("menu Fontsize"));
			var screen = phone.Run ("seek textSizeDialog 40");
			Assert.Contains ("dialog:", screen);
			// The text resizes while the dialog is still open.
			Assert.Contains (Sabr + "\" size=40", screen);
			// The next page opened after closing keeps size 40, so the size was saved.
			Assert.Contains ("size=40", Do (phone, "back", "back", "tap listView1 1"));
		}

		[Fact]
		public void J10_BookSearchListsTheBooksPassagesInRedAndOpensOne ()
		{
			var phone = Book (0);
			// The empty box lists every passage of the range (ids 1 to 10).
			Assert.Equal (9, Texts (Do (phone, "tap listView1 0", "menu Content"), "textView3").Length);
			var rows = Texts (phone.Run ("type editTextSearch الصبر"), "textView3");
			Assert.Equal (3, rows.Length);
			// Every row marks the typed term with {red} tags.
			Assert.All (rows, row => Assert.Contains ("{red}الصبر{/red}", row));
			// The book's range (1 to 10) leaves out the other books' passages.
			Assert.Empty (Texts (phone.Run ("type editTextSearch الطعام"), "textView3"));
			// The search button gives the same rows as typing the term.
			Assert.Equal (rows, Texts (Do (phone, "type editTextSearch الصبر", "tap btn_search"), "textView3"));

			// The opened page keeps the {red} marks of the search term in its text.
			var page = phone.Run ("tap content_listView1 0");
			Assert.Contains ("textView1 TextView \"\\n[باب {red}الصبر{/red}]\\nقال الحكيم: \\n{red}الصبر{/red} مفتاح", page);
			Assert.Contains ("textView2 TextView \"مجموعة الأخلاق\"", page);
			Assert.Contains ("textView3 TextView \"صفحة 4\"", page);
		}

		[Fact]
		public void J11_SearchAllBooksCountsPerBookAndOpensTheBookSearchOrItsFirstPage ()
		{
			var phone = At ("search_result");
			Assert.Contains ("txtSearch EditText hint=\"بحث في جميع الكتب\"", phone.Screen);
			var screen = Do (phone, "type txtSearch الصبر", "tap btnSearch");
			Assert.Equal (new[] { "مجموعة الأخلاق", "مجموعة الآداب", "مجموعة المواعظ" }, Texts (screen, "Text1"));
			// One count row per book, in shelf order, shows the number of passages that match.
			Assert.Equal (new[] { "وجد \\n3", "وجد \\n0", "وجد \\n2" }, Texts (screen, "search_show"));

			// The last book's search runs past its own id (22 and 25).
			screen = phone.Run ("tap listViewSearch 2 search_show");
			Assert.StartsWith ("activity: content", screen);
			Assert.Contains ("textView163 TextView \"نتائج البحث\"", screen);
			Assert.Equal (new[] { "ومن أكثر ذكر الموت هان عليه {red}الصبر{/red} على الدنيا.", "[باب {red}الصبر{/red} على البلاء] البلاء للمؤمن تمحيص، فاصبروا تؤجروا." }, Texts (screen, "textView3"));

			// A row opens its book's first passage, even when the book has no match.
			var page = Do (phone, "back", "tap listViewSearch 2");
			Assert.StartsWith ("activity: nass", page);
			Assert.Contains ("textView1 TextView \"مقدمة: \\n[مواعظ]\\nقصيرة لمن أراد أن يتعظ.\"", page);
			Assert.Contains ("textView3 TextView \"صفحة 5\"", page);
			page = Do (phone, "back", "tap listViewSearch 1");
			// A book with no match still opens at its first page, numbered 1.
			Assert.StartsWith ("activity: nass", page);
			Assert.Contains ("textView3 TextView \"صفحة 1\"", page);
		}

		[Fact]
		public void J12_BookmarksOpenAndLongPressDeletesUntilNoneAreLeft ()
		{
			var phone = Book (0);
			// Past the first pages a row's id and _id differ (here 9 and 8): the bookmark keeps the id.
			Do (phone, "tap listView1 2", "menu BookMarkitem", "tap addButton", "menu BookMarkitem", "back", "back");
			var screen = phone.Run ("tap bookmark");
			Assert.StartsWith ("activity: bookmark", screen);
			// The two bookmarks are listed in the order they were saved.
			Assert.Equal (new[] { "صفحة 8", "صفحة 9" }, Texts (screen, "textView10"));

			var page = phone.Run ("tap content_listView1 1");
			Assert.StartsWith ("activity: nass", page);
			Assert.Contains ("textView3 TextView \"صفحة 10\"", page);
			Assert.Contains ("textView2 TextView \"مجموعة الأخلاق\"", page);
			phone.Run ("back");

			// A long press offers one item, delete this bookmark.
			Assert.Contains ("dialog: \"تحرير\"\n  item 0 \"حذف هذه العلامة\"", phone.Run ("hold content_listView1 0"));
			screen = phone.Run ("pick 0");
			Assert.Contains ("toast: تم الحذف", screen);
			Assert.Equal (new[] { "صفحة 9" }, Texts (screen, "textView10"));
			// Deleting the last bookmark closes the list back to the shelf, and both toasts show
			// in order.
			screen = Do (phone, "hold content_listView1 0", "pick 0");
			Assert.StartsWith ("activity: mybook", screen);
			Assert.Contains ("toast: تم الحذف\ntoast: لا توجد علامات مرجعية", screen);
		}

		[Fact]
		public void J13_AboutPageLinksLoadInsideTheWebView ()
		{
			var phone = Phone.Shelf ();
			Assert.Contains ("url=file:///android_asset/0.htm", Do (phone, "tap lstMyBooks 0", "tap lstMyBooks 0 btn_about_book"));
			// A link to another asset page loads inside the web view, so no browser line appears.
			var screen = phone.Run ("tap webView1 i_0.htm");
			Assert.Contains ("webView1 WebView \"مؤلف مجموعة الأخلاق\\n", screen);
			Assert.Contains ("url=file:///android_asset/i_0.htm", screen);
			Assert.DoesNotContain ("browser:", screen);
			// An absolute asset URL also stays inside the web view.
			Assert.Contains ("url=file:///android_asset/0.htm", phone.Run ("tap webView1 file:///android_asset/0.htm"));
		}

		[Fact]
		public void J14_AboutScreenShowsTheAppAndVersion ()
		{
			// The about screen is started directly, without the shelf.
			var screen = Phone.Start ("about").Screen;
			Assert.Contains ("textView163 TextView \"مجاميع أهل البيت\"", screen);
			Assert.Contains ("txt_vr TextView \"الإصدار 1.0\"", screen);
		}

		[Fact]
		public void J15_AuthorsButtonsHandTheirAddressesToTheBrowser ()
		{
			var phone = Phone.Start ("authors");
			// Each button ends the screen with a browser line carrying its address.
			Assert.EndsWith ("browser: http://www.facebook.com/garrino", phone.Run ("tap button1"));
			Assert.EndsWith ("browser: http://mobile.twitter.com/garrino2017", phone.Run ("tap button2"));
			// The home button also hands its address to the browser while the authors screen stays
			// in front.
			var screen = phone.Run ("tap btn_home");
			Assert.StartsWith ("activity: authors", screen);
			Assert.EndsWith ("browser: http://www.vallatro.com", screen);
		}

		[Fact]
		public void J16_MainActivityCopiesSaadahOnceAndItsButtonsOpenTheScreens ()
		{
			var phone = At ("mainActivity");
			var copy = Path.Combine (Phone.Storage, "saadah.db");
			var asset = Path.Combine (System.AppDomain.CurrentDomain.BaseDirectory, "Assets", "saadah.db");
			// The copy must match the packaged asset byte for byte.
			Assert.Equal (File.ReadAllBytes (asset), File.ReadAllBytes (copy));

			Assert.StartsWith ("activity: mybook", Do (phone, "tap biographi"));
			Assert.StartsWith ("activity: authors", Do (phone, "back", "tap about_book"));
			Assert.StartsWith ("activity: authors", Do (phone, "back", "tap about_author"));
			Assert.EndsWith ("toast: لا توجد علامات مرجعية", Do (phone, "back", "tap bookmark"));
			Assert.StartsWith ("activity: search_result", phone.Run ("tap btnsearch"));
			var before = phone.Run ("back");
			// btn_download leaves the screen exactly as it was.
			Assert.Equal (before, phone.Run ("tap btn_download"));

			// Overwriting the copy and starting the activity again over the same storage shows
			// that the copy is made only when none exists.
			File.WriteAllText (copy, "kept");
			Do (phone, "back", "start mainActivity");
			Assert.Equal ("kept", File.ReadAllText (copy));
		}

		[Fact]
		public void Level2RangesEndOneBeforeTheNextRowAndTheLastRowAtTheBooksEnd ()
		{
			// After `go`, row 0 (id 2) runs to 2, before row 1 (id 3)...
			var phone = Book (0);
			// After go, level-2 rows are listed, and each row's arrow drills into its own range.
			Do (phone, "type textView1 الصبر", "tap go");
			Assert.Contains ("toast: لا توجد عناوين فرعية....", phone.Run ("tap listView1 0 Image"));
			// ...and row 1 (id 3) runs to 3, leaving out 4.
			Assert.Equal (new[] { "فصل في فضل الصبر" }, Texts (phone.Run ("tap listView1 1 Image"), "Text1"));

			// The last row (15) runs to the book's end less one (19).
			Assert.Equal (new[] { "فصل في غسل اليدين" }, Texts (Book (1).Run ("tap listView1 1 Image"), "Text1"));

			// A deeper list's last row (4) runs to its parent's end (5), leaving out the next chapter's entries (6).
			phone = Book (0);
			// The row with id 6 is added after launch, straight into the copied database, so the
			// drill below must leave it out.
			Phone.Scalar ("INSERT INTO title VALUES (6, 'فرع من باب الشكر', 4)");
			phone.Run ("tap listView1 0 Image");
			Assert.Contains ("toast: لا توجد عناوين فرعية....", phone.Run ("tap listView1 1 Image"));
		}

		[Fact]
		public void HighlightMarksEveryOccurrenceEvenInsideLongerWords ()
		{
			// The term is marked both on its own and inside a longer word, in the results and on
			// the opened page.
			var phone = At ("search_result");
			const string Majlis = "ومن التواضع أن ترضى ب{red}المجلس{/red} دون {red}المجلس{/red}.";
			Assert.Equal (new[] { Majlis }, Texts (Do (phone, "type txtSearch المجلس", "tap btnSearch", "tap listViewSearch 0 search_show"), "textView3"));
			Assert.Contains ("textView1 TextView \"" + Majlis + "\"", phone.Run ("tap content_listView1 0"));
		}

		[Fact]
		public void NextStopsAtTheLastPageAndPreviousAtTheFirst ()
		{
			var phone = Book (2);
			// Page 9 is the last page of the third book.
			Assert.Contains ("\"صفحة 8\"", phone.Run ("tap listView1 1"));
			Assert.Contains ("\"صفحة 9\"", phone.Run ("tap addButton"));
			// Going next from the last page keeps page 9 and shows its last passage.
			var last = phone.Run ("tap addButton");
			Assert.Contains ("textView1 TextView \"وآخر الكلام: \\nالحمد لله على كل حال\\n.\"", last);
			Assert.Contains ("\"صفحة 9\"", last);

			phone = Book (0);
			Do (phone, "tap listView1 0", "tap btnpre");
			// Going back twice from page 4 stops at page 3, the first book's first page.
			var first = phone.Run ("tap btnpre");
			Assert.Contains ("textView1 TextView \"مقدمة الجامع: هذه \\n[مجموعة الأخلاق]\\n", first);
			Assert.Contains ("\"صفحة 3\"", first);
		}

		[Fact]
		public void DeletingABookmarkRemovesThatOneAlone ()
		{
			// Two bookmarks of the same page (2).
			var phone = Book (0);
			// btnIndex saves one bookmark and opens the list; tapping it reopens page 2, the menu
			// saves a second, and three backs return to the shelf.
			Do (phone, "tap listView1 0", "tap btnIndex", "tap content_listView1 0", "menu BookMarkitem", "back", "back", "back");
			Assert.Equal (new[] { "صفحة 2", "صفحة 2" }, Texts (phone.Run ("tap bookmark"), "textView10"));
			// Deleting row 1, the menu's bookmark, leaves the button's plain-text one and keeps
			// the list open.
			var screen = Do (phone, "hold content_listView1 1", "pick 0");
			Assert.StartsWith ("activity: bookmark", screen);
			Assert.Equal (new[] { "[باب الصبر] قال الحكيم: الصبر مفتاح الفرج ثم قال: من صبر ظفر ." }, Texts (screen, "textView3"));
		}
	}
}
