/*
 * Serves as the launcher screen. On creation it first makes sure a SQLite database file exists at
 * the root of external storage, copying it from the app's bundled assets when no file is found. It
 * then inflates the main layout and wires its image buttons to start other activities. The search
 * button opens search_result with an empty "Recites" extra. The two "about" buttons open the same
 * authors activity, each passing a different bundled HTML page.
 */
using System;
using Android.App;
using System.IO;
using Mono.Data.Sqlite;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

using Android.Content;
using Android.Media;
using Android.Preferences;
using Android.Graphics;


namespace App7
{
	[Activity (Label = "مجاميع أهل البيت", Icon = "@drawable/icon")]
	public class mainActivity : Android.App.Activity {

		protected MediaPlayer player;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);


			// copy db file to sdcard if not founded

		 
			string sqliteFilename = "saadah.db";
			// The target path is the external storage root plus the file name, built from the
			// directory string and the platform separator.
			string sqlitePath = System.IO.Path.Combine(
				Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator, 
				sqliteFilename);

			// Any file already at the path is left untouched, so the asset is copied only when no
			// file exists there.
			if (!System.IO.File.Exists(sqlitePath))
			{
				using (BinaryReader br = new BinaryReader(Assets.Open(sqliteFilename)))
				{
					using (BinaryWriter bw = new BinaryWriter(new FileStream(sqlitePath, FileMode.Create)))
					{
						// Copies in 2048-byte chunks. For example, a 4596-byte asset is written as
						// 2048, 2048 and then 500 bytes, because each write uses only the count
						// Read returned.
						byte[] buffer = new byte[2048];
						int length = 0;
						// Read returns 0 at the end of the asset stream, which ends the loop. Both
						// streams are closed by the using blocks.
						while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
						{
							bw.Write(buffer, 0, length);
						}
					}
				}
			}
		 
			  




			// The layout must be set before the FindViewById calls below, otherwise they find no
			// views.
			SetContentView (Resource.Layout.Main);

		

			  var _biographi = FindViewById<ImageButton>(Resource.Id.biographi);
			  var _about_b = FindViewById<ImageButton>(Resource.Id.about_book);
			  var _about_author = FindViewById<ImageButton>(Resource.Id.about_author);
			  var _bookmark = FindViewById<ImageButton>(Resource.Id.bookmark);

			  var _btnsearch = FindViewById<ImageButton>(Resource.Id.btnsearch);
			  var _btn_download = FindViewById<ImageButton>(Resource.Id.btn_download);

			_btnsearch.Click += delegate {
				Intent i = new Intent(this, typeof(search_result));
				i.PutExtra("Recites","");
				StartActivity(i);
			};







			//الصفحات الرئيسية
			// biographi
			_biographi.Click+= delegate {
				Intent StartNewIntent = new Intent (this, typeof(mybook));
				StartActivity(StartNewIntent); 
			};

			_about_b.Click+= delegate {
				var activity2 = new Intent(this, typeof(authors));
				// The authors activity takes the page to show from the "about" extra as an asset
				// URL. Only that URL differs between this button and the next one.
				activity2.PutExtra("about","file:///android_asset/about_book.htm");
				StartActivity(activity2);
			};

			_about_author.Click+= delegate {
				var activity2 = new Intent(this, typeof(authors));
				activity2.PutExtra("about","file:///android_asset/about_author.htm");
				StartActivity(activity2);
			};

			_bookmark.Click+= delegate {
				var StartNewIntent = new Intent(this, typeof(bookmark));
				StartActivity(StartNewIntent);
			}; 



		}




	}
}
