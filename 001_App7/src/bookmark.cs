/*
 * Lists saved bookmarks from the bookmark table in majamie.db. OnCreate reads every row into four
 * parallel lists, packs them into AuthorClass items and binds them to a ListView. When the table
 * is empty, the screen closes with a toast. A tap opens the nass activity at the bookmarked page
 * and book. A long press offers a delete option that removes the row by rowid and then restarts
 * this activity, so the list is read from the database again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Mono.Data.Sqlite;
using Android.App;
using System.IO;
namespace App7
{
    [Activity(Label = "مجاميع أهل البيت", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    class bookmark : Activity
    {
        private ListView listViewSearch;
        List<AuthorClass> tableItems = new List<AuthorClass>();
        /// <summary>
        /// Backs the adapter. Both click handlers index it by list position, and that matches
        /// because the adapter holds this same list.
        /// </summary>
        List<AuthorClass> Listbookmark = new List<AuthorClass>();
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.bookmark);

            // Finish only marks the activity to close after OnCreate returns, so the database read
            // and list setup below still run.
            if (Intent.GetStringExtra("start") != null)
            {
                Finish();
            }

            //The name of our database
            string DATABASE_NAME = "majamie.db";
            //We will build the path where we will create or use our database
            string pathToDatabase = System.IO.Path.Combine(
                Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator,   //Use this path because it doesn't delete after re-install app 
                DATABASE_NAME);
            string connectionString = string.Format("Data Source={0}", pathToDatabase);

            SqliteConnection dbcon = new SqliteConnection(connectionString);

            // The connection stays open while the list is built and is closed once, further down.
            dbcon.Open();

            List<String> Table = new List<String>();
            List<String> Page = new List<String>();
            List<String> Book = new List<String>();
            List<String> Row = new List<String>();



            //Remember: First Open, Second Execute Query, Third Exexute Reader
            SqliteCommand dbcmd01 = new SqliteCommand(
               "SELECT nass,page,book,rowid FROM bookmark    ", dbcon);
            // Each row adds one entry to each of the four lists, so they always have the same
            // length and index i refers to the same row in all of them.
            SqliteDataReader reader01 = dbcmd01.ExecuteReader();
            while (reader01.Read())
            {

                Table.Add(reader01["nass"].ToString());

                Page.Add(reader01["page"].ToString());
                Book.Add(reader01["book"].ToString());
                Row.Add(reader01["rowid"].ToString());

            }
            reader01.Close();



            for (int i = 0; i < Table.Count; i++)
            {
                // The argument order sets the mapping ServerName = page, RealName = passage text,
                // Count = book, ImgUrl = rowid. The adapter and both click handlers read the fields
                // by this mapping.
                Listbookmark.Add(new AuthorClass(Page[i], Table[i], Book[i], Row[i]));
            }

            // With no bookmarks, the screen closes and a short toast explains why. Finish is
            // called first, but the toast still shows because Finish does not stop this method.
            if (Listbookmark.Count == 0)
            {
                Finish();
               Toast.MakeText(this, "لا توجد علامات مرجعية", ToastLength.Short).Show();
            }





            dbcon.Close();


            listViewSearch = FindViewById<ListView>(Resource.Id.content_listView1);
            listViewSearch.Adapter = new HomeScreenAdapter(this, Listbookmark);

            listViewSearch.ItemClick += OnListItemClick;
            listViewSearch.ItemLongClick += OnListItemLongClick;

        }

        /// <summary>
        /// Shows a dialog with a single delete action for the pressed row.
        /// </summary>
        void OnListItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {


            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
            string[] items = new string[] { "حذف هذه العلامة" };

            builder.SetTitle("تحرير");
           
            // This callback runs later, when the item is chosen. It still uses e.Position from the
            // long press, which matches Listbookmark as long as the list has not changed.
            builder.SetItems(items, (sender, args) =>
            {
               
                //The name of our database
                string DATABASE_NAME = "majamie.db";
                //We will build the path where we will create or use our database
                string pathToDatabase = System.IO.Path.Combine(
                    Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator,   //Use this path because it doesn't delete after re-install app 
                    DATABASE_NAME);
                string connectionString = string.Format("Data Source={0}", pathToDatabase);

                AuthorClass item = Listbookmark[e.Position];

                SqliteConnection dbcon1 = new SqliteConnection(connectionString);

                dbcon1.Open();

                //Delete Using EXECUTE NON QUERY
                SqliteCommand dbcmd2 = new SqliteCommand();
                dbcmd2.Connection = dbcon1;
                // The row is matched on its rowid, so only this bookmark is removed.
                string myquery2 = "delete from BOOKMARK where rowid = @rowid";

                dbcmd2.CommandText = myquery2;
                // ImgUrl carries the rowid that OnCreate read for this row.
                dbcmd2.Parameters.AddWithValue("@rowid", item.ImgUrl);
                dbcmd2.CommandType = CommandType.Text;
                dbcmd2.ExecuteNonQuery();



                if (dbcon1.State != ConnectionState.Closed)
                {
                    dbcon1.Close();
                }


                Toast.MakeText(this, "تم الحذف", ToastLength.Short).Show();


                // Closing and relaunching the screen rebuilds the list from the database. If the
                // last bookmark was removed, the new instance closes itself and shows the empty
                // toast.
                this.Finish();
                Intent intent04 = new Intent(this, typeof(bookmark));
                StartActivity(intent04);

            });
          
            builder.Create();
            builder.Show();

        }
        void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
           
           AuthorClass currentItem = Listbookmark[e.Position];
            Intent intent02 = new Intent(this, typeof(nass));
            // The nass activity receives the page under search, the passage text under txtsearch,
            // and the book under txtbook.
            intent02.PutExtra("search", currentItem.ServerName);
            intent02.PutExtra("txtsearch", currentItem.RealName);
            intent02.PutExtra("txtbook", currentItem.Count);

            StartActivity(intent02);

        }
        /// <summary>
        /// Copies the txt and page extras of the launching intent into the default shared
        /// preferences. Apply writes them asynchronously.
        /// </summary>
        private void SaveData()
        {
            Android.Content.ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
            Android.Content.ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutString("txt", Intent.GetStringExtra("txt"));


            editor.PutString("page", Intent.GetStringExtra("page"));


            editor.Apply();
        }

        /// <summary>
        /// Adapter for bookmark rows. It uses the same l0_3 row layout as the search list but fills
        /// every field of it.
        /// </summary>
        public class HomeScreenAdapter : BaseAdapter<AuthorClass>
        {
            List<AuthorClass> items;
            Activity context;
            public HomeScreenAdapter(Activity context, List<AuthorClass> items)
                : base()
            {
                this.context = context;
                this.items = items;
            }
            public override long GetItemId(int position)
            {
                return position;
            }
            public override AuthorClass this[int position]
            {
                get { return items[position]; }
            }
            public override int Count
            {
                get { return items.Count; }
            }
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var item = items[position];
                View view = convertView;
                // Inflates a new row only when no recycled view is supplied. The fields below are
                // set on every call, so recycled rows show no stale data.
                if (view == null)
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.l0_3, null);


                }

                string htmlForAuthor = item.RealName;

                view.FindViewById<TextView>(Resource.Id.textView3).TextFormatted = Android.Text.Html.FromHtml(htmlForAuthor);
                // The secondary line shows a fixed prefix followed by the page number. txtcount is
                // made visible and holds the book value.
                view.FindViewById<TextView>(Resource.Id.textView10).Text = "صفحة " + item.ServerName;
                TextView txtcount = view.FindViewById<TextView>(Resource.Id.txtcount);
                txtcount.Visibility = Android.Views.ViewStates.Visible;
                txtcount.Text = item.Count;

                view.FindViewById<ImageView>(Resource.Id.imageView2).SetImageResource(Resource.Drawable.bookmark);


                return view;
            }
        }


    }
}
