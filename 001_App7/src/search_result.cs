/*
 * Lets the user search the books' text and open a hit. On creation it reads an optional scope from
 * the `Recites` extra. When that scope is given, it looks up a level-1 title in the `title` table
 * and uses it both as the search scope and in the input hint. Pressing the search button passes
 * the typed text and that scope to `LanguageClass.SearchList`, and the returned `AuthorClass`
 * items are shown through `HomeScreenAdapter`. A row's button opens `content`, and tapping the row
 * itself opens `nass`, each with extras taken from the chosen item and the current search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Mono.Data.Sqlite;
using Java.IO;
using System.IO;

namespace App7
{
    [Activity(Label = "مجاميع أهل البيت", MainLauncher = false, Icon = "@drawable/icon",ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden, Theme = "@style/MyTheme")]
    class search_result : Activity
    {
         /// <summary>
         /// Static, so it is shared by every instance of this activity and overwritten on each
         /// `OnCreate`. It holds either the raw `Recites` value or the title found for it, and it
         /// is the scope argument given to `SearchList`.
         /// </summary>
         static string txthint = "";

        /// <summary>
        /// Inflates `res_search` rows. Each row shows `ImgUrl` as HTML and a button labelled with
        /// `ServerName` after a line break.
        /// </summary>
        public class HomeScreenAdapter : BaseAdapter<AuthorClass>
        {
           
          
            List<AuthorClass> items;
            Activity context;

            /// <summary>
            /// `context` must be a `search_result`, because the button handler casts it to read
            /// `txtSearch`; any other activity makes that cast throw.
            /// </summary>
            public HomeScreenAdapter(Activity context, List<AuthorClass> items)
            {
             
                this.context = context;
                this.items = items;
            }

            /// <summary>
            /// The id is just the row position, so it changes whenever the list is replaced.
            /// </summary>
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
                AuthorClass item = items[position];
                View view = convertView;
                ViewHolder holder = null;

                // The click handler is attached only when a view is first inflated. Recycled views
                // keep their handler, and it finds the current row through the button's `Tag`,
                // which is reset below on every call.
                if (view == null)
                { 
                    LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
                    view = inflater.Inflate(Resource.Layout.res_search, parent, false);
                    holder = new ViewHolder();
                    holder.book= view.FindViewById<TextView>(Resource.Id.Text1);
                    holder.btn_search_show = view.FindViewById<Button>(Resource.Id.search_show);
                    holder.btn_search_show.Click += (sender, e) =>
                    {
                        Button b = (Button)sender;
                        int ps = (int)b.Tag;
                       
                        Intent nextactivity = new Intent(context, typeof(content));
                        // `RealName` is sent as both `page_num` and `start`, `Count` as `end`, and
                        // `ServerName` as `text`.
                        nextactivity.PutExtra("page_num", items[ps].RealName);
                        nextactivity.PutExtra("end", items[ps].Count);
                        nextactivity.PutExtra("text", items[ps].ServerName);
                        nextactivity.PutExtra("start", items[ps].RealName);
                        nextactivity.PutExtra("txtsearch", ((search_result)context).txtSearch.Text);

                       
                        

                        context.StartActivity(nextactivity);
                        
                    };
                    view.Tag = holder;
                }
                else
                {
                    holder = (ViewHolder)view.Tag;
                }

                holder.btn_search_show.Tag = position;
                holder.book.TextFormatted = Android.Text.Html.FromHtml(item.ImgUrl);
                holder.btn_search_show.TextFormatted = Android.Text.Html.FromHtml("وجد <br>" + item.ServerName);
                return view;
            }
        }

        /// <summary>
        /// Derives from `Java.Lang.Object` so it can be stored in the Android `View.Tag`.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView book;
            public Button btn_search_show;
        }
		
		/// <summary>
		/// Replaced on each search and handed to the adapter as the same list instance, so
		/// `OnListItemClick` positions index the rows that are displayed.
		/// </summary>
		List<AuthorClass> tableItems=new List<AuthorClass>();

        /// <summary>
        /// The adapter's click handler, a nested class, reads the search text through its context.
        /// </summary>
        TextView txtSearch;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.search_result);
            txthint = Intent.GetStringExtra("Recites");
            txtSearch = FindViewById<TextView>(Resource.Id.txtSearch);

            string dbName = "majamie.db";
            string dbPath = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator, dbName);


            string conString=string.Format("Data Source={0}", dbPath);
            var con = new SqliteConnection(conString);
            con.Open();
            

            // With no scope the hint announces a search across all books, and an empty scope is
            // passed to `SearchList`.
            if (txthint==null || txthint=="" )
            {
                txtSearch.Hint = "بحث في جميع الكتب";
            }
            else
            {
                // The bounds come from string extras, and `between` includes both ends.
                var cmdd = new SqliteCommand("SELECT tit FROM title WHERE lvl=1 and id between @startlvl1 and @endlvl1  ", con);
                cmdd.Parameters.AddWithValue("@startlvl1", Intent.GetStringExtra("startlvl1"));
                cmdd.Parameters.AddWithValue("@endlvl1", Intent.GetStringExtra("endlvl1"));
                var readah = cmdd.ExecuteReader();
                // Only the first matching title is used. If none matches, `txthint` keeps the raw
                // `Recites` value and the hint shows that instead.
                if (readah.Read())
                    txthint = readah["tit"].ToString();
                txtSearch.Hint = "بحث في " + txthint;
                readah.Close();
            }
            // The connection is closed here; later searches go through `LanguageClass`.
            con.Close();

            ListView listViewSearch = FindViewById<ListView>(Resource.Id.listViewSearch);
            listViewSearch.ItemClick += OnListItemClick;

           
            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            btnSearch.Click += (object sender, EventArgs e) =>
            {
                Intent nextactivity = new Intent(this, typeof(nass));
                nextactivity.PutExtra("txtsearch", txtSearch.Text);
               
               
                LanguageClass cls = new LanguageClass();
                // Each press runs a new query with the current text and scope, then replaces both
                // the list and the adapter.
                tableItems= cls.SearchList(txtSearch.Text, txthint);
                listViewSearch.Adapter = new HomeScreenAdapter(this, tableItems);
                            
                

            };

            txtSearch.TextChanged += (sender, e) =>
            {
            };
           
            
        }

        void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            AuthorClass item = tableItems[e.Position];
             TextView txtSearch = FindViewById<TextView>(Resource.Id.txtSearch);
          Intent nextactivity = new Intent(this, typeof(nass));
        
        // The row tap forwards only `RealName`, under the `search` key, plus the typed text.
        nextactivity.PutExtra("search", item.RealName);
        nextactivity.PutExtra("txtsearch", txtSearch.Text);
        StartActivity(nextactivity);
         
        }

        
    }
}
