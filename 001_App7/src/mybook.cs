/*
 * Shows a swipeable list of entries returned by LanguageClass.AutherList. Each row's front shows a
 * title, a page label and a one-based number, and its back holds three buttons. The book button
 * starts Recites with a start and end server name taken from that row and the next one. The two
 * other buttons open aboutbook with the row position and a type. Header images open the authors,
 * bookmark, search_result and about screens. The options menu opens a seek-bar dialog that stores
 * a font size under "FontSize" in the default shared preferences.
 */
using System;
using System.Collections.Generic;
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


using DalvaNix.SwipeListView;


namespace App7
{
    [Activity(Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    public class mybook : Android.Support.V4.App.FragmentActivity
    {

        /// <summary>
        /// Kept as a field so the swipe event handlers can open and close its rows.
        /// </summary>
        private SwipeListView _swipeListView;
        /// <summary>
        /// These typefaces are static and shared. tb is loaded in OnCreate, and both are reloaded
        /// and overwritten each time the adapter inflates a new row.
        /// </summary>
        private static Typeface tb;
        private static Typeface sb;
        /// <summary>
        /// Static, so it is shared by every instance of this activity. Each OnCreate replaces it
        /// with a new list, and the adapter keeps a reference to that same list.
        /// </summary>
        private static List<AuthorClass> tableItems = new List<AuthorClass>();
        
        public class HomeScreenAdapter : BaseAdapter<AuthorClass>
        {

            private List<AuthorClass> items;
            private Activity context;
            public HomeScreenAdapter(Activity context, List<AuthorClass> items)
            {
                this.context = context;
                this.items = items;
            }
            /// <summary>
            /// The id is simply the position, so ids follow list order rather than identifying an
            /// entry.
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
            

            /// <summary>
            /// A view is inflated and its holder and click handlers are built only when no recycled
            /// view is given. A recycled view reuses the holder stored in its Tag. In both cases
            /// the button Tags are reset to the current position, so the handlers, attached only
            /// once, act on the row the view currently shows.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {

         


                var item = items[position];
                View view = convertView; 
                ViewHolder holder = null;
                if (view == null)
                {
                    var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
                    // Passing the parent with false applies the parent's layout parameters without
                    // attaching the view, since the list attaches the returned view itself.
                    view = inflater.Inflate(Resource.Layout.mybook_r, parent, false);
                    


                    holder = new ViewHolder();
                    holder.txt_page = view.FindViewById<TextView>(Resource.Id.txt_page);
                    holder.rel_num = view.FindViewById<TextView>(Resource.Id.rel_num);
                    holder.len_btn = view.FindViewById<LinearLayout>(Resource.Id.len_btn);
                    holder.rel_txt = view.FindViewById<RelativeLayout>(Resource.Id.rel_txt);
                    holder.rel_cel = view.FindViewById<RelativeLayout>(Resource.Id.rel_cel);
                    holder.btn_book = view.FindViewById<Button>(Resource.Id.btn_book);
                    holder.btn_about_book = view.FindViewById<Button>(Resource.Id.btn_about_book);
                    holder.btn_author = view.FindViewById<Button>(Resource.Id.btn_author);
                    holder.txt = view.FindViewById<TextView>(Resource.Id.txt);
                    holder.rel_cel = view.FindViewById<RelativeLayout>(Resource.Id.rel_cel);



                    tb = Typeface.CreateFromAsset(context.Assets, "font11.otf");
                    sb = Typeface.CreateFromAsset(context.Assets, "font1.ttf");
                    holder.txt.Typeface = tb;
                    holder.rel_num.Typeface = sb;

                    ((SwipeListView)parent).Recycle(view, position);
                    // The position is read from the button's Tag at click time. For example, a
                    // view first built for row 0 and later reused for row 7 sends items[7] as
                    // start and items[8] as end.
                    holder.btn_book.Click+= (sender, e) => {
                        var s = (Button)sender;
                        var mPosition = (int)s.Tag;
                        var StartNewIntent = new Intent(context, typeof(Recites));
                        // For the last row, items[mPosition + 1] throws. The catch then sets start
                        // and end to the same row, replacing the already written "start" extra.
                        // With 5 items and position 4, both extras become items[4].ServerName.
                        try
                        {
                            StartNewIntent.PutExtra("start", items[mPosition].ServerName);
                            StartNewIntent.PutExtra("end", items[mPosition + 1].ServerName);
                            StartNewIntent.PutExtra("lvl", 2);

                        }
                        catch (Exception ex)
                        {
                            StartNewIntent.PutExtra("start", items[mPosition].ServerName);
                            StartNewIntent.PutExtra("end", items[mPosition].ServerName);
                            StartNewIntent.PutExtra("lvl", 2);

                        }
                        context.StartActivity(StartNewIntent);
                    };


                    // Both info buttons start aboutbook with the row position and differ only in
                    // the "type" string: "1" here and "2" for the author button.
                    holder.btn_about_book.Click+= (sender, e) => {
                        var s = (Button)sender;
                        var mPosition = (int)s.Tag;
                        var StartNewIntent = new Intent(context, typeof(aboutbook));
                        StartNewIntent.PutExtra("position", mPosition);
                        StartNewIntent.PutExtra("type", "1");
                        context.StartActivity(StartNewIntent);
                    };
                    holder.btn_author.Click+= (sender, e) => {
                        var s = (Button)sender;
                        var mPosition = (int)s.Tag;
                        var StartNewIntent = new Intent(context, typeof(aboutbook));
                        StartNewIntent.PutExtra("position", mPosition);
                        StartNewIntent.PutExtra("type", "2");
                        context.StartActivity(StartNewIntent);
                    };

                  
                    // The holder is stored on the view so that recycled views skip the
                    // FindViewById lookups.
                    view.Tag = holder;


                }
                else
                {
                    holder = (ViewHolder)view.Tag;
                }

                // Must run on every call, including for recycled views, or the click handlers
                // would use a stale row.
                holder.btn_book.Tag = position;
                holder.btn_about_book.Tag = position;
                holder.btn_author.Tag = position;

                holder.txt.Text = item.RealName;
                holder.txt_page.Text = "صفحة " + item.ServerName;
                // Shows a one-based ordinal, so position 0 displays "1".
                holder.rel_num.Text = (position + 1).ToString();

               

                return view;
                }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag, which only accepts Java
        /// objects.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public RelativeLayout rel_cel;
            public RelativeLayout rel_txt;
            public LinearLayout len_btn;
            public TextView txt;
            public TextView txt_page;
            public TextView rel_num;
            public TextView rel_juz;
            public TextView huzb;
            public Button btn_book;
            public Button btn_about_book;
            public Button btn_author;
            

        }



        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            string dbName = "majamie.db";
            // The path is the external storage root plus majamie.db.
            string dbpath = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator, dbName);





            SetContentView(Resource.Layout.mybook);



            // The connection is opened and closed without a query, so a failure to open throws
            // here, before the list is built.
            string connectionString = String.Format("Data Source={0}", dbpath);
            SqliteConnection connection = new SqliteConnection(connectionString);
            connection.Open();
            connection.Close();



            string intent_search = Intent.GetStringExtra("txtsearch");

            LanguageClass lc = new LanguageClass();
            // Replaces the shared static list. The adapter created below wraps this new instance.
            tableItems = lc.AutherList();

            tb = Typeface.CreateFromAsset(Assets, "font11.otf");

            ImageView btn_back = FindViewById<ImageView>(Resource.Id.btnback);
            ImageView _bookmark = FindViewById<ImageView>(Resource.Id.bookmark);
            ImageView _search = FindViewById<ImageView>(Resource.Id.search_img);
            ImageView _about = FindViewById<ImageView>(Resource.Id.about); 

            // Starts a new authors activity rather than finishing this one, so it adds to the back
            // stack.
            btn_back.Click += (sender, e) => {
                var activity4 = new Intent(this, typeof(authors));
                StartActivity(activity4);
            };
            _bookmark.Click+= delegate {
                var StartNewIntent = new Intent(this, typeof(bookmark));
                StartActivity(StartNewIntent);
            };
            _search.Click+= delegate {
                Intent i = new Intent(this, typeof(search_result));
                i.PutExtra("Recites","");
                StartActivity(i);

            };
            _about.Click+= (sender, e) => {
                var activity4 = new Intent(this, typeof(about));
                StartActivity(activity4);
            };

            TextView txt_btnSowar = FindViewById<TextView>(Resource.Id.btnSowar);
            TextView _bookmrktxt = FindViewById<TextView>(Resource.Id.bookmrk);
            TextView _searchtxt = FindViewById<TextView>(Resource.Id.search_txt);
            TextView _abouttxt = FindViewById<TextView>(Resource.Id.abouttxt);

            txt_btnSowar.Typeface = tb;
            _bookmrktxt.Typeface = tb;
            _searchtxt.Typeface = tb;
            _abouttxt.Typeface = tb;

             _swipeListView = FindViewById<SwipeListView>(Resource.Id.lstMyBooks);
             // The adapter and tableItems share the same list object.
             _swipeListView.Adapter = new HomeScreenAdapter(this, tableItems);
            
            LanguageClass swlang = new LanguageClass();
            _swipeListView.FrontViewClicked += HandleFrontViewClicked;
            _swipeListView.BackViewClicked += HandleBackViewClicked; 
            _swipeListView.ItemOpenStarted += HandleOpen; 
        }

        /// <summary>
        /// Tapping a row's front animates its back view open and closes any other opened rows.
        /// </summary>
        void HandleFrontViewClicked(object sender, SwipeListViewClickedEventArgs e)
        {
            RunOnUiThread(() => _swipeListView.OpenAnimate(e.Position));
            _swipeListView.CloseOpenedItems();
    
        }
        void HandleBackViewClicked(object sender, SwipeListViewClickedEventArgs e)
        {
            RunOnUiThread(() => _swipeListView.CloseAnimate(e.Position));
            _swipeListView.CloseOpenedItems();

        }
        /// <summary>
        /// Whenever a row starts opening, previously opened rows are closed.
        /// </summary>
        void HandleOpen(object sender, SwipeListViewOpenStartedEventArgs e)
        {
            _swipeListView.CloseOpenedItems();
        }
        /// <summary>
        /// Uses the same start and end range as the book button, but reads the static tableItems
        /// and catches only ArgumentOutOfRangeException. StartActivity sits inside both branches,
        /// so it runs exactly once either way.
        /// </summary>
        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var swt = tableItems[e.Position];
            var StartNewIntent = new Intent(this, typeof(Recites));
            try
            {
                StartNewIntent.PutExtra("start", tableItems[e.Position].ServerName);
                StartNewIntent.PutExtra("end", tableItems[e.Position + 1].ServerName);
                StartNewIntent.PutExtra("lvl", 2);
                StartActivity(StartNewIntent);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                StartNewIntent.PutExtra("start", tableItems[e.Position].ServerName);
                StartNewIntent.PutExtra("end", tableItems[e.Position].ServerName);
                StartNewIntent.PutExtra("lvl", 2);
                StartActivity(StartNewIntent);
            }



        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.activity_recites, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// The actionSearch item opens a font-size dialog rather than a search. The seek bar starts
        /// at the saved "FontSize", or 20 when none is stored, on a 0–100 range.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;
            if (id == Resource.Id.actionSearch)
            {
                View parent = LayoutInflater.Inflate(Resource.Layout.setting, null);
                SeekBar seekBar = parent.FindViewById<SeekBar>(Resource.Id.songProgressBar);
                var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                var fontSize = prefs.GetInt("FontSize", 20);
                seekBar.Progress = fontSize;
                seekBar.Max = 100;
                seekBar.ProgressChanged += (sender, e) => {
                    // Only user drags are saved, so setting Progress from code writes nothing.
                    // Each drag step calls SaveData, so the last position reached is what remains
                    // stored.
                    if (e.FromUser)
                    {
                        SaveData(e.Progress);

                    }
                };


                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetView(parent);

                alert.Create();
                alert.Show();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Apply writes the preference asynchronously and returns nothing. A later call with
        /// another size overwrites the same "FontSize" key.
        /// </summary>
        void SaveData(int fontsize)
        {
            Context context = this;
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(context);
            ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutInt("FontSize", fontsize);
            editor.Apply();
        }

     

    }
}
