/*
 * Search screen and its database helper. The activity reads a search mode and a start and end id
 * range from the launching intent. It queries the book table through LanguageClass.SearchList and
 * shows the matching passages in a ListView, and typing or pressing search reruns the query over
 * the same range. Tapping a row starts the nass activity with that row's id, the range and the
 * search text. For each call, LanguageClass opens the SQLite file majamie.db on external storage,
 * runs one or more LIKE queries against the title or book table, and returns the rows as
 * AuthorClass lists whose field meanings differ from method to method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Mono.Data.Sqlite;
using Android.App;

namespace App7
{
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden, Label = "مجاميع أهل البيت", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    class content : Activity
    {
        private RelativeLayout Searchlayout;
        /// <summary>
        /// Holds the current results and is replaced by every query. OnListItemClick indexes it by
        /// list position, so it must stay the same list the current adapter was built from.
        /// </summary>
        private List<AuthorClass> tableItems = new List<AuthorClass>();
        /// <summary>
        /// The search mode this instance was opened with.
        /// </summary>
        private int pagenum;
        /// <summary>
        /// The range bounds and search text are taken from the intent in OnCreate. Every later
        /// query and OnListItemClick reuse them.
        /// </summary>
        private string txtstart = "",txtend="", txt_Search = "",txt="";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.layoutSearch);

            // Mode 1 takes the query from the text box and the range from the start_ and end_
            // extras. Any other value, including the default 0 when the extra is absent, takes the
            // query from the txtsearch extra and the range from the start and end extras.
            pagenum = Intent.GetIntExtra("search", 0);

            EditText txtSearch = FindViewById<EditText>(Resource.Id.editTextSearch);

            TextView  txtCount=FindViewById<TextView>(Resource.Id.textView163);
            txt = Intent.GetStringExtra("txt");
            if (pagenum == 1)
            {
                // The count label is hidden in mode 1 and shown in every other mode.
                txtCount.Visibility = Android.Views.ViewStates.Gone;
                txt_Search = txtSearch.Text;
                txtstart = Intent.GetStringExtra("start_");
                txtend = Intent.GetStringExtra("end_");
            }
            else
            {
                txt_Search = Intent.GetStringExtra("txtsearch");
                txtCount.Visibility = Android.Views.ViewStates.Visible;
                txtstart = Intent.GetStringExtra("start");
                txtend = Intent.GetStringExtra("end");
            }

            // Convert.ToInt32 throws FormatException if either bound is not an integer string, so
            // a bad extra ends OnCreate here. A null bound converts to 0 without throwing.
            Convert.ToInt32(txtstart);
            Convert.ToInt32(txtend);

            Searchlayout = FindViewById<RelativeLayout>(Resource.Id.searchLayout);
   
            ListView listViewSearch = FindViewById<ListView>(Resource.Id.content_listView1);
            // The handler is subscribed before tableItems is filled. It reads the field at click
            // time, so it always sees whichever result list was assigned last.
            listViewSearch.ItemClick += OnListItemClick;


            Intent intentW = new Intent(this, typeof(nass));
            LanguageClass search = new LanguageClass();
 
            // Both branches run the same query. SearchList turns a null search into an empty
            // string, and that empty pattern matches every passage in the range.
            if (txt_Search != null)
            {
                intentW.PutExtra("txtsearch", txt_Search);
                intentW.PutExtra("start", txtstart);
                intentW.PutExtra("end", txtend);
                // With start "10" and end "25", this returns book rows whose id lies between 10
                // and 25 inclusive. Equal bounds instead return every id above start.
                tableItems = search.SearchList(txt_Search, txtstart, txtend);
            }
            else 
            {
                intentW.PutExtra("start", txtstart);
                intentW.PutExtra("end", txtend);
                tableItems = search.SearchList(txt_Search, txtstart, txtend);
            }

           
            // The adapter keeps a reference to this list. Each new search builds a new adapter
            // rather than updating the old one, so the list and tableItems stay in step.
            listViewSearch.Adapter = new HomeScreenAdapter(this, tableItems);
            // Re-queries on every text change, and each query opens a fresh database connection.
            // The range stays fixed and only the box text changes.
            txtSearch.TextChanged += delegate {
                tableItems = search.SearchList(txtSearch.Text, txtstart, txtend);
                listViewSearch.Adapter = new HomeScreenAdapter(this, tableItems);

            };

          
            Button btnSearch = FindViewById<Button>(Resource.Id.btn_search);

            // Runs the same query as the text-change handler, on demand, using the current text in
            // the box.
            btnSearch.Click += delegate {

                tableItems = search.SearchList(txtSearch.Text, txtstart, txtend);
                listViewSearch.Adapter = new HomeScreenAdapter(this, tableItems);
                

            };

        }

        void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            
            // e.Position matches tableItems because the adapter and the field are always replaced
            // together.
            AuthorClass currentItem = tableItems[e.Position];
            var txtSearch_ = FindViewById<TextView>(Resource.Id.editTextSearch);
            Intent intent02 = new Intent(this, typeof(nass));
            // For SearchList results, RealName holds the book row id, so the next screen receives
            // the id of the tapped passage under the key search.
            intent02.PutExtra("search", currentItem.RealName);

            try
            {
                intent02.PutExtra("startlvl1", txtstart);
                intent02.PutExtra("endlvl1", txtend);


            }catch(Exception e1)
            {

                intent02.PutExtra("startlvl1", txtstart);
                intent02.PutExtra("endlvl1", txtend);
            }
            // Mode 1 forwards the box text as it is at tap time. Other modes forward the text that
            // arrived in the intent, even if the box now holds something else.
            if (pagenum==1)
                intent02.PutExtra("txtsearch", txtSearch_.Text);
            else
                intent02.PutExtra("txtsearch", txt_Search);
            StartActivity(intent02);
        }



        /// <summary>
        /// List adapter over AuthorClass items. Each row's id is its position, and each row's text
        /// is the ServerName field rendered as HTML.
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
                // Reuses a recycled row view when the list supplies one and inflates l0_3 only for
                // new rows. Because of this, every view property set below has to be set again on
                // every call.
                if (view == null)
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.l0_3, null);


                }
                string htmlForAuthor = item.ServerName;
       
                // Apostrophes are turned into spaces before the string is parsed as HTML.
                htmlForAuthor = htmlForAuthor.Replace("'", " ");
                view.FindViewById<TextView>(Resource.Id.textView3).TextFormatted = Android.Text.Html.FromHtml(htmlForAuthor);
                // The secondary text and the image are hidden for search rows. They are set on
                // each call because a recycled view keeps whatever state it had before.
                view.FindViewById<TextView>(Resource.Id.textView10).Visibility = Android.Views.ViewStates.Invisible;

                view.FindViewById<ImageView>(Resource.Id.imageView2).Visibility = Android.Views.ViewStates.Gone;
                
                return view;
            }
        }


    }

    /// <summary>
    /// Query helper over majamie.db. Each public method opens its own connection, reads rows into
    /// parallel lists of text and ids, builds AuthorClass objects from them, and closes the
    /// connection before returning.
    /// </summary>
    class LanguageClass
    {
        int LanguageSelect=1;
        bool flag;


        /// <summary>
        /// Lists every level-1 title row in the order SQLite returns them, with ServerName set to
        /// the id and RealName set to the title.
        /// </summary>
        public List<AuthorClass> AutherList()
        {

            //The name of our database
            string DATABASE_NAME = "majamie.db";
            //We will build the path where we will create or use our database
            string pathToDatabase = System.IO.Path.Combine(
                Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator,   //Use this path because it doesn't delete after re-install app 
                DATABASE_NAME);
            // The path points at majamie.db in the external storage root. The queries below need
            // the file to already hold the title and book tables.
            string connectionString = string.Format("Data Source={0}", pathToDatabase);

            SqliteConnection dbcon = new SqliteConnection(connectionString);

            dbcon.Open();

            List<String> Table = new List<String>();
            List<String> Page = new List<String>();


            //Remember: First Open, Second Execute Query, Third Exexute Reader
         SqliteCommand dbcmd01 = new SqliteCommand(
          "SELECT tit,id FROM title WHERE lvl = 1", dbcon);
            SqliteDataReader reader01 = dbcmd01.ExecuteReader();
            // Each row adds its title and id together, so Table[i] and Page[i] always come from
            // the same row.
            while (reader01.Read())
            {

                    Table.Add(reader01["tit"].ToString());
                    Page.Add(reader01["id"].ToString());
                

            }

            List<AuthorClass> tableItems = new List<AuthorClass>();
            for (int i = 0; i < Table.Count; i++)
            {
                tableItems.Add(new AuthorClass(Page[i], Table[i]));
            }






            dbcon.Close();

            return tableItems;
        }
        /// <summary>
        /// Returns the titles at the given level whose text contains searchHead, limited to an id
        /// range.
        /// </summary>
        public List<AuthorClass> AutherList(string searchHead,int lvl,string start_page,string end_page)
        {

            //The name of our database
            string DATABASE_NAME = "majamie.db";
            //We will build the path where we will create or use our database
            string pathToDatabase = System.IO.Path.Combine(
                Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator,   //Use this path because it doesn't delete after re-install app 
                DATABASE_NAME);
            string connectionString = string.Format("Data Source={0}", pathToDatabase);

            SqliteConnection dbcon = new SqliteConnection(connectionString);

            dbcon.Open();
            string select = "";
            // Equal bounds mean an open range, meaning ids strictly greater than start_page.
            if(start_page==end_page)
                select = string.Format("SELECT tit,id FROM title WHERE  lvl ={0} and  tit like '%' || @search || '%' and id >{1}",lvl, start_page); 
            else
            {

                // Otherwise the upper bound is lowered by one, so start 10 and end 25 covers ids
                // 10 to 24. A non-integer end_page throws FormatException here.
                int endp = Convert.ToInt32(end_page) - 1;
                end_page = endp.ToString();
                select = string.Format("SELECT tit,id FROM title WHERE  lvl ={0} and  tit like '%' || @search || '%' and id between {1} and {2}", lvl, start_page, end_page);
            }

            List<String> Table = new List<String>();
            List<String> Page = new List<String>();


            SqliteCommand dbcmd01 = new SqliteCommand(select, dbcon);
            // The search text is passed as a parameter, and null becomes an empty string. The
            // pattern '%' || '' || '%' matches every non-null title.
            dbcmd01.Parameters.AddWithValue("@search", searchHead ?? "");
            SqliteDataReader reader01 = dbcmd01.ExecuteReader();
            while (reader01.Read())
            {

                Table.Add(reader01["tit"].ToString());
                Page.Add(reader01["id"].ToString());


            }

            List<AuthorClass> tableItems = new List<AuthorClass>();
            for (int i = 0; i < Table.Count; i++)
            {
                tableItems.Add(new AuthorClass(Page[i], Table[i]));
            }







            dbcon.Close();

            return tableItems;
        }
        /// <summary>
        /// Returns level 2 and 3 titles that contain searchHead within an id range. Unlike the lvl
        /// overload, the end bound is not lowered, so start 10 and end 25 covers ids 10 to 25.
        /// Equal bounds mean ids above start.
        /// </summary>
        public List<AuthorClass> AutherList(string searchHead, string start,string end)
        {

            if (searchHead == null)
                searchHead = "";
            //The name of our database
            string DATABASE_NAME = "majamie.db";
            //We will build the path where we will create or use our database
            string pathToDatabase = System.IO.Path.Combine(
                Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator,   //Use this path because it doesn't delete after re-install app 
                DATABASE_NAME);
            string connectionString = string.Format("Data Source={0}", pathToDatabase);

            SqliteConnection dbcon = new SqliteConnection(connectionString);

            dbcon.Open();

            string select = "";


            SqliteCommand dbcmd01 = new SqliteCommand(select, dbcon);
            SqliteDataReader reader01;

            if (end != start)
                select = string.Format("select  tit,id  from title where (lvl =2 or lvl=3) and id between {0} and {1}  and tit like '%' || @search || '%'", start,end);
            else
                select = string.Format("select  tit,id  from title where (lvl =2 or lvl=3) and id>{0} and tit like '%' || @search || '%'", start);

            // The command is built only after the query text has been chosen, and it replaces the
            // one created above.
            dbcmd01 = new SqliteCommand(select, dbcon);
            dbcmd01.Parameters.AddWithValue("@search", searchHead);
            reader01 = dbcmd01.ExecuteReader();

                List<String> Table = new List<String>();
                List<String> Page = new List<String>();


            while (reader01.Read())
            {
                    Table.Add(reader01["tit"].ToString());
                    Page.Add(reader01["id"].ToString());
            }

          

            List<AuthorClass> tableItems = new List<AuthorClass>();
            for (int i = 0; i < Table.Count; i++)
            {
                tableItems.Add(new AuthorClass(Page[i], Table[i]));
            }


            dbcon.Close();

            return tableItems;
        }
        /// <summary>
        /// For each level-1 title, counts the book passages that contain SearchName between that
        /// title's id and the next title's id.
        /// </summary>
        public List<AuthorClass> SearchList(string SearchName,string pagenum)
        {

            if (SearchName == null)
                SearchName = "";

            //The name of our database
            string DATABASE_NAME = "majamie.db";
            //We will build the path where we will create or use our database
            string pathToDatabase = System.IO.Path.Combine(
                Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator,   //Use this path because it doesn't delete after re-install app 
                DATABASE_NAME);
            string connectionString = string.Format("Data Source={0}", pathToDatabase);

            SqliteConnection dbcon = new SqliteConnection(connectionString);

            dbcon.Open();

            List<String> Table = new List<String>();
            List<String> Count = new List<String>();
            List<String> Page = new List<String>();
            
            string select = "";





            List<AuthorClass> tableItems = new List<AuthorClass>();

            SqliteCommand dbcmd01 = new SqliteCommand(select, dbcon);
            SqliteDataReader reader01;
            // The count ranges below pair each id with the one that follows it in this read order.
            dbcmd01 = new SqliteCommand("SELECT tit,id FROM title WHERE lvl = 1", dbcon);
            reader01 = dbcmd01.ExecuteReader();
            while (reader01.Read())
            {

  
                    Table.Add(reader01["tit"].ToString());
                    Page.Add(reader01["id"].ToString());
                

            }

            string Count_ = "" ;
            for (int i = 0; i < Page.Count; i++)
            {
                try
                {
                    // string.Format evaluates Page[i + 1] first. For the last title this throws
                    // ArgumentOutOfRangeException, and the catch builds an open-ended count of ids
                    // above that title instead. For example, title ids 1, 40 and 90 give the
                    // ranges 1 to 40, 40 to 90, and above 90.
                    select = string.Format("select  count(nass)  from book where  id between {0} and {1}  and nass like '%' || @search || '%'", Page[i], Page[i + 1]);


                }catch(Exception e)
                {

                    select = string.Format("select  count(nass)  from book where  id > {0} and nass like '%' || @search || '%'", Page[i]);
                }
                dbcmd01 = new SqliteCommand(select, dbcon);
                dbcmd01.Parameters.AddWithValue("@search", SearchName);
                 reader01 = dbcmd01.ExecuteReader();
                while (reader01.Read())
                {
                  
                    // count() returns a single row, so each title adds exactly one item.
                    Count.Add(reader01["count(nass)"].ToString());
                    Count_ = reader01["count(nass)"].ToString();
                   
                    try
                    {
                        // In these items, ServerName is the match count, RealName the start id,
                        // Count the next title's id and ImgUrl the title. For the last title,
                        // Page[i + 1] throws again, and the catch uses the start id for both
                        // bounds.
                        tableItems.Add(new AuthorClass(Count_, Page[i], Page[i + 1], Table[i]));

                    }catch(Exception d)
                    {
                        tableItems.Add(new AuthorClass(Count_, Page[i], Page[i], Table[i]));

                    }
                }

            }






            dbcon.Close();

            return tableItems;
        }
        /// <summary>
        /// Returns the book passages that contain SearchName within an id range, with each match
        /// highlighted.
        /// </summary>
        public List<AuthorClass> SearchList(string SearchName,string start, string end)
        {


            if (SearchName == null)
                SearchName = "";

            //The name of our database
            string DATABASE_NAME = "majamie.db";
            //We will build the path where we will create or use our database
            string pathToDatabase = System.IO.Path.Combine(
                Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator,   //Use this path because it doesn't delete after re-install app 
                DATABASE_NAME);
            string connectionString = string.Format("Data Source={0}", pathToDatabase);

            SqliteConnection dbcon = new SqliteConnection(connectionString);

            dbcon.Open();

            List<String> Table = new List<String>();
            List<String> Page = new List<String>();
            string select = "";
            List<AuthorClass> tableItems = new List<AuthorClass>();

            //Remember: First Open, Second Execute Query, Third Exexute Reader
            SqliteCommand dbcmd01 = new SqliteCommand(select, dbcon);
            SqliteDataReader reader01;
            // Different bounds give an inclusive BETWEEN, and equal bounds give ids strictly above
            // start.
            if (end != start)
                select = string.Format("select  nass,id  from book where  id between {0} and {1}  and nass like '%' || @search || '%'", start,end);
            else
                select = string.Format("select  nass,id  from book where id>{0} and nass like '%' || @search || '%'", start);

            dbcmd01 = new SqliteCommand(
                select, dbcon);
            dbcmd01.Parameters.AddWithValue("@search", SearchName);
            reader01 = dbcmd01.ExecuteReader();
            while (reader01.Read())
            {

              

                string nass = reader01["nass"].ToString();

                try
                {
                    // Every occurrence is wrapped in a red font tag so the adapter's HTML
                    // rendering highlights it. An empty search skips this step because
                    // string.Replace throws on an empty old value.
                    if (SearchName != "")
                        nass = nass.Replace(SearchName, "<font color='red'>" + SearchName + "</font>");
                }catch(Exception e)
                {

                    // If highlighting throws, reading stops and only the rows already collected
                    // are returned.
                    break;                    }

                string id = reader01["id"].ToString();

                Table.Add(nass);

                Page.Add(id);

            }
            reader01.Close();

            for (int i = 0; i < Table.Count; i++)
            {
                // Here ServerName holds the highlighted passage, which the list shows, and
                // RealName holds the book id, which OnListItemClick forwards.
                tableItems.Add(new AuthorClass(Table[i], Page[i]));
            }






            dbcon.Close();

            return tableItems;
        }
        /// <summary>
        /// Uses the same level-1 title query as AutherList() with the same field mapping.
        /// </summary>
        public List<AuthorClass> GuranAya(string ReciteName)
        {
            List<AuthorClass> MobileModelList = new List<AuthorClass>();

            //The name of our database
            string DATABASE_NAME = "majamie.db";
            //We will build the path where we will create or use our database
            string pathToDatabase = System.IO.Path.Combine(
                Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator,   //Use this path because it doesn't delete after re-install app 
                DATABASE_NAME);
            string connectionString = string.Format("Data Source={0}", pathToDatabase);

            SqliteConnection dbcon = new SqliteConnection(connectionString);

            dbcon.Open();

            List<String> Table = new List<String>();
            List<String> Page = new List<String>();

            //Remember: First Open, Second Execute Query, Third Exexute Reader

            SqliteCommand dbcmd01 = new SqliteCommand(
                "SELECT tit,id FROM title WHERE lvl = 1   ", dbcon);
            SqliteDataReader reader01 = dbcmd01.ExecuteReader();
            while (reader01.Read())
            {

     
                     Table.Add(reader01["tit"].ToString());
                    Page.Add(reader01["id"].ToString());
               

            }

            // The loop stops one short, so the last title row returned is left out. With no rows
            // the bound is -1 and the list comes back empty.
            for (int i = 0; i < Table.Count-1; i++)
            {
                MobileModelList.Add(new AuthorClass(Page[i], Table[i]));
            }

            dbcon.Close();
            return MobileModelList;


        }
    }


}
