/*
 * Lists titles at one level of a nested index, filtered by the search box and bounded by the
 * "start" and "end" extras. Tapping a row opens its text, and tapping its drop-down image opens
 * its children. OnCreate, every edit and every go tap load level 2 through recitesn.AutherList and
 * bind the result with HomeScreenAdapter. The image handler counts the next level's titles between
 * that row's ServerName and the next row's, and swaps in a deeper list when any exist. Static
 * fields carry the list, level, range and views between the activity and the adapter's handlers.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.IO;
using Android.Graphics;
using Android.Content;
using Mono.Data.Sqlite;
using Android.Preferences;
using Android.Text;

namespace App7

{
    [Activity(Label = "مجاميع أهل البيت", Theme = "@style/MyTheme", Icon = "@drawable/icon")]
    public class Recites : Activity
    {
        /// <summary>
        /// Shared by the activity and the adapter's click handler. OnListItemClick indexes it by
        /// the tapped position, so every reassignment below is followed by binding a new adapter
        /// over the same list, keeping the two in step.
        /// </summary>
        static List<AuthorClass> tableItems = new List<AuthorClass>();
        static int plus = 0;
        static LanguageClass recitesn = new LanguageClass();
        /// <summary>
        /// Depth of the titles now listed: 2 after OnCreate, typing or go, and one more after each
        /// successful drill-down.
        /// </summary>
        static int lvl ;
        /// <summary>
        /// Range bounds taken from the launching intent. Static so the nested adapter can read end
        /// in its field initializer.
        /// </summary>
        private static string start;
        private static string end;
        int position;
        static Intent intent;
        private static bool flag1;
        private static bool flag2;
        /// <summary>
        /// Static so the adapter's image handler can rerun the query with the search text and
        /// replace this view's adapter.
        /// </summary>
        static ListView listView;
        static TextView txtSearch;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            string db = "majamie.db";
            string dbpath = System.IO.Path.Combine(
                Android.OS.Environment.ExternalStorageDirectory.ToString() + Java.IO.File.Separator,
                db
            );

            SetContentView(Resource.Layout.recite);

            txtSearch = FindViewById<TextView>(Resource.Id.textView1);
            lvl = 2;
            start = Intent.GetStringExtra("start");
            end = Intent.GetStringExtra("end");
            tableItems = recitesn.AutherList(txtSearch.Text, lvl, start, end);

            var go = FindViewById<Button>(Resource.Id.go);

            listView = FindViewById<ListView>(Resource.Id.listView1);
            listView.Adapter = new HomeScreenAdapter(this, tableItems);
            listView.ItemClick += OnListItemClick;


            // Rebuilds the list from the current search text and range through the overload
            // without a level argument. It resets lvl to 2, so a later drill-down starts again at
            // level 3.
            go.Click += delegate
            {
                Intent mainIntent = new Intent(this, typeof(nass));
                mainIntent.PutExtra("txtsearch", txtSearch.Text);
                LanguageClass lang = new LanguageClass();

                lvl = 2;
                tableItems = recitesn.AutherList(txtSearch.Text, start, end);
                listView.Adapter = null;
                listView.Adapter = new HomeScreenAdapter(this, tableItems);
            };


            // Each edit reruns the level-2 query, so typing also leaves any drilled-down level and
            // returns to the top of the range.
            txtSearch.TextChanged += delegate
            {
                Intent mainIntent = new Intent(this, typeof(nass));
                mainIntent.PutExtra("txtsearch", txtSearch.Text);
                LanguageClass lang = new LanguageClass();

                lvl = 2;
                tableItems = recitesn.AutherList(txtSearch.Text, lvl, start, end);
                listView.Adapter = null;
                listView.Adapter = new HomeScreenAdapter(this, tableItems);
            };

        }
        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)

        {

            var autherName = tableItems[e.Position];

            Intent mainIntent = new Intent(this, typeof(nass));
            // ServerName must parse as an Int32 here, or Convert.ToInt32 throws FormatException.
            position = Convert.ToInt32(autherName.ServerName);
            // The target highlights the txtsearch word in its text, uses search as the book row
            // id, and builds its heading from startlvl1 and endlvl1.
            mainIntent.PutExtra("txtsearch", autherName.RealName);
            mainIntent.PutExtra("search", autherName.ServerName);
            mainIntent.PutExtra("startlvl1", start);
            mainIntent.PutExtra("endlvl1", end);

            StartActivity(mainIntent);

        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            switch (item.ItemId)
            {

                // Opens the content activity without extras; any other item falls through to the
                // base handler.
                case Resource.Id.Content:
                    Intent intent1 = new Intent(this, typeof(content));
                    StartActivity(intent1);

                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
        public static void updateIndex(Activity context)
        {
        }
        /// <summary>
        /// Binds AuthorClass rows to CustomItemView, showing RealName as the text and a drop-down
        /// image that drills into the row's children.
        /// </summary>
        public class HomeScreenAdapter : BaseAdapter<AuthorClass>
        {
            List<AuthorClass> items;
            Activity context;
            // The end of the range that these rows lie in: the last row's children end there.
            public string end = Recites.end;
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
                // A recycled row view keeps its inflated layout and its existing image handler;
                // only a null convertView is inflated.
                if (view == null)
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.CustomItemView, null);
                }

                view.FindViewById<TextView>(Resource.Id.Text1).Text = item.RealName;

                view.FindViewById<TextView>(Resource.Id.Text2).Visibility = ViewStates.Invisible;
                int counter = Convert.ToInt32(item.ServerName);
                ImageView im1 = view.FindViewById<ImageView>(Resource.Id.Image);
                im1.SetImageResource(Resource.Drawable.ic_drop_down_holo_light);


                // Tag holds the row of the latest bind. Only a new row view gets the handler, and
                // it reads the row from Tag, so a recycled view acts for the row it shows.
                im1.Tag = position;
                if (convertView == null)
                im1.Click += delegate
                {
                    position = (int)im1.Tag;

                    intent = new Intent();
                    // Count of child titles one level down, used only to choose between drilling
                    // in and showing a toast. Example: rows with ServerName 10, 25, 40 and end 60.
                    // Tapping row 1 counts level lvl+1 in 25..40. Tapping row 2 reads items[3],
                    // the indexer throws, and the catch counts 40..60.
                    int lvl1 = 0;
                    try
                    {
                         // A child's range runs from this row's ServerName to the next row's. The
                         // last row has no next row, so the catch uses the end of this list's range.
                         lvl1 = recitesn.AutherList(txtSearch.Text, lvl + 1, items[position].ServerName, items[position + 1].ServerName).Count;
                    }
                    catch (ArgumentOutOfRangeException e)
                    {
                         lvl1 = recitesn.AutherList(txtSearch.Text, lvl + 1, items[position].ServerName, end).Count;
                    }
                    // Only a non-empty child level replaces the list; otherwise the list and lvl
                    // stay as they are and a short toast appears.
                    if (lvl1 != 0)
                    {
                        try
                        {
                            // lvl is incremented before the query. If that throws, the fallback
                            // query still uses the new level. Typing or go sets lvl back to 2.
                            lvl++;
                            tableItems = recitesn.AutherList(txtSearch.Text, lvl, items[position].ServerName, items[position + 1].ServerName);
                        }catch(ArgumentOutOfRangeException e)
                        {
                            tableItems = recitesn.AutherList(txtSearch.Text, lvl, items[position].ServerName, end );
                        
                        
                        }
                        // The new adapter's end is the tapped row's next sibling, or this list's
                        // own end for the last row. Drilling again from its last row therefore
                        // stays inside the parent's range. Continuing the example, tapping 25
                        // gives a child list ending at 40.
                        listView.Adapter = new HomeScreenAdapter(context, tableItems) { end = position + 1 < items.Count ? items[position + 1].ServerName : end };
                    }
                    else
                    {
                        string text = "لا توجد عناوين فرعية....";
                        Toast.MakeText(context, text, ToastLength.Short).Show();
                    }
                 

                };


                return view;
            }

        }
    }
}
