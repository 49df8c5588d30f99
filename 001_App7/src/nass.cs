/*
 * Shows one row of the book table as formatted text with its page number and a heading, and steps
 * through rows by their _id. OnCreate loads the row whose id equals the "search" extra, or id 1
 * without it. The next and pre handlers load the neighbouring _id and redo the same text and
 * heading steps. Text gets line breaks around brackets and at apostrophes, and OnCreate also
 * colours the txtsearch word red. Every load opens and closes its own SQLite connection to
 * majamie.db on external storage. The bookmark button and menu item insert the shown row into
 * BOOKMARK, and the font-size dialog stores its choice in shared preferences under FontSize.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using System.IO;
using System.Data;
using Android.Preferences;
using Android.Text;
using Mono.Data.Sqlite;

namespace App7
{
    [Activity(Label = "مجاميع أهل البيت", Theme = "@style/MyTheme", Icon = "@drawable/icon")]
    class nass : Activity
    {
        TextView nasstext;
        TextView headText;
        /// <summary>
        /// Latest loaded text with its markup inserted; the menu bookmark stores this string.
        /// </summary>
        string text = "";
        /// <summary>
        /// Id of the shown row: taken from the search extra, else 1, then replaced by the id column
        /// each time next or pre loads a row. Bookmarks store this value.
        /// </summary>
        int page =1;
        /// <summary>
        /// Heading from the title table; it stays empty when no startlvl1 extra is given, since
        /// then only the header view is set.
        /// </summary>
        string head = "";
        string start;
        string end;
        /// <summary>
        /// Typefaces loaded from asset fonts in OnCreate: tb for the heading, sb for the body text.
        /// </summary>
        static Typeface tb;
        static Typeface sb;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Main);


            string search = Intent.GetStringExtra("search");
            start = Intent.GetStringExtra("startlvl1");
            end = Intent.GetStringExtra("endlvl1");

            // Convert.ToInt16 throws FormatException for non-numeric text and OverflowException
            // above 32767.
            if (search != "" && search != null)
            {
                page = Convert.ToInt16(search);
            }
            nasstext = FindViewById<TextView>(Resource.Id.textView1);
            headText = FindViewById<TextView>(Resource.Id.textView2);
            var pageText = FindViewById<TextView>(Resource.Id.textView3);

            ISharedPreferences savedPreferences = PreferenceManager.GetDefaultSharedPreferences(this);
            // Same key and default as SaveData and the font-size dialog, so a size chosen there
            // applies to later pages.
            int savedFontSize = savedPreferences.GetInt("FontSize", 23);
            nasstext.TextSize = savedFontSize;

            RelativeLayout linLayout = FindViewById<RelativeLayout>(Resource.Id.linspinner);
            RelativeLayout linLayout2 = FindViewById<RelativeLayout>(Resource.Id.layQaems);

            Button next = FindViewById<Button>(Resource.Id.addButton);
            Button bookmarkButton = FindViewById<Button>(Resource.Id.btnIndex);

            nasstext.Click += delegate
            {
            };


            nasstext.LongClick += delegate
            {
            };

            tb = Typeface.CreateFromAsset(Assets, "font11.otf");
            sb = Typeface.CreateFromAsset(Assets, "AdobeArabic.otf");

            headText.Typeface = tb;
            List<AuthorClass> tableItems = new List<AuthorClass>();




            string db = "majamie.db";
            string dbpath = System.IO.Path.Combine(
                Android.OS.Environment.ExternalStorageDirectory.ToString() + Java.IO.File.Separator,
                db
            );

            string connectionString = string.Format("Data Source={0}", dbpath);
            SqliteConnection conn = new SqliteConnection(connectionString);
            conn.Open();


            List<string> index = new List<string>();
            List<string> Nass = new List<string>();

            string word = Intent.GetStringExtra("txtsearch");
            
            // The loop keeps every matching nass but only the last row's _id and page; index[0] is
            // the first row's text. With no matching row, index[0] throws
            // ArgumentOutOfRangeException here.
            SqliteCommand cmd = new SqliteCommand(string.Format("SELECT nass,id,_id,page FROM book WHERE id ={0}  ", page), conn);

            var reader = cmd.ExecuteReader();
            
            string pagetxt = "";
            string pagenum = "";
            while (reader.Read())
            {
                index.Add(reader["nass"].ToString() );
                pagetxt = reader["_id"].ToString();
                pagenum = reader["page"].ToString();
            }


            text = index[0];
            // pagetxt1 holds the shown row's _id, the key that next and pre step by. Both handlers
            // capture this local and change it.
            int pagetxt1 = Convert.ToInt16(pagetxt);

            // With a startlvl1 extra, the heading is the first level-1 title whose id lies in
            // startlvl1..endlvl1 inclusive, or equals startlvl1 when both match. Without it, the
            // txtbook extra is shown. Example: extras 3 and 7 give the query between 3 and 7.
            if (Intent.GetStringExtra("startlvl1") !=  null)
            {
                string cmdstring = "";
                // Compares the two extras by value, since C# string != compares contents.
                if (Intent.GetStringExtra("startlvl1") != Intent.GetStringExtra("endlvl1"))
                {
                   cmdstring = string.Format("SELECT tit FROM title WHERE lvl=1 and id between {0} and {1}  ", Convert.ToInt32(Intent.GetStringExtra("startlvl1")), Convert.ToInt32(Intent.GetStringExtra("endlvl1")));
                }
                else
                {
                    cmdstring = string.Format("SELECT tit FROM title WHERE lvl=1 and id = {0} ", Convert.ToInt32(Intent.GetStringExtra("startlvl1")));
                }

                                                    
                cmd = new SqliteCommand(cmdstring, conn);
                reader = cmd.ExecuteReader();
                head = "";
                reader.Read();
                head = reader["tit"].ToString();
                headText.Text = head;
            }
            else
            {
                headText.Text = Intent.GetStringExtra("txtbook");
            }

            conn.Close();
            // Puts bracketed spans and apostrophe breaks on their own lines: a[b]c becomes
            // a<br>[b]<br>c. The apostrophe step must precede the highlight, whose color='red'
            // attribute uses apostrophes it would otherwise turn into breaks.
            text = text.Replace("]", "]<br>");
            text = text.Replace("[", "<br>[");
            text = text.Replace("'", "<br>");

            // The txtsearch extra must be non-empty, since String.Replace throws for a null or
            // empty old value.
            text = text.Replace(word, "<font color='red'>" + word + "</font>");



            // Html.FromHtml turns the inserted br and font tags into line breaks and coloured
            // spans.
            nasstext.TextFormatted = Html.FromHtml(text);


            nasstext.Typeface = sb;
            // Shows the page column, not the row id held in page.
            pageText.Text = "صفحة " + pagenum;

                // Loads the row with the next _id. The increment happens inside the query's format
                // call, so pagetxt1 advances even when no row is found: from _id 5 it queries 6
                // and holds 6 either way.
                next.Click += (sender, args) =>
                {

                    db = "majamie.db";
                    dbpath = System.IO.Path.Combine(
                        Android.OS.Environment.ExternalStorageDirectory.ToString() + Java.IO.File.Separator,
                        db
                    );

                    connectionString = string.Format("Data Source={0}", dbpath);
                    conn = new SqliteConnection(connectionString);
                    conn.Open();


                    index = new List<string>();
                    Nass = new List<string>();

                    word = Intent.GetStringExtra("txtsearch");
                    cmd = new SqliteCommand(string.Format("SELECT nass,id,_id,page FROM book WHERE _id ={0}  ", pagetxt1 = pagetxt1 + 1), conn);

                    reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        index.Add(reader["nass"].ToString());
                        // Unlike OnCreate, pagetxt here takes the id column, which becomes page
                        // for bookmarks; pagetxt1 keeps tracking _id.
                        pagetxt = reader["id"].ToString();
                        pagenum = reader["page"].ToString();


                    }
                    // When the next _id has no row, the page stays as it is.
                    try
                    {
                        text = index[0];
                    }
                    catch(ArgumentOutOfRangeException e)
                    {
                        // Closes the connection before leaving; the text, header and page label
                        // keep their previous content.
                        conn.Close();
                        return;
                    }
                    page = Convert.ToInt16(pagetxt);

                    text = text.Replace("]", "]<br>");
                    text = text.Replace("[", "<br>[");
                    text = text.Replace("'", "<br>");

                    // The extras are the same as in OnCreate, so this yields the same heading as
                    // the first page.
                    if (Intent.GetStringExtra("startlvl1") != null)
                    {
                        string cmdstring = "";
                        if (Intent.GetStringExtra("startlvl1") != Intent.GetStringExtra("endlvl1"))
                        {
                            cmdstring = string.Format("SELECT tit FROM title WHERE lvl=1 and id between {0} and {1}  ", Convert.ToInt32(Intent.GetStringExtra("startlvl1")), Convert.ToInt32(Intent.GetStringExtra("endlvl1")));
                        }
                        else
                        {
                            cmdstring = string.Format("SELECT tit FROM title WHERE lvl=1 and id = {0} ", Convert.ToInt32(Intent.GetStringExtra("startlvl1")));
                        }


                        cmd = new SqliteCommand(cmdstring, conn);
                        reader = cmd.ExecuteReader();
                        head = "";
                        reader.Read();
                        head = reader["tit"].ToString();
                        headText.Text = head;
                    }
                    else
                    {
                        headText.Text = Intent.GetStringExtra("txtbook");
                    }



                    conn.Close();




                    nasstext.TextFormatted = Html.FromHtml(text);
                    nasstext.SetTextIsSelectable(false);


                    pageText.Text = "صفحة " + pagenum;

                };

                Button pre = FindViewById<Button>(Resource.Id.btnpre);

                pre.Click += (sender, args) =>
                {

                    db = "majamie.db";
                    dbpath = System.IO.Path.Combine(
                        Android.OS.Environment.ExternalStorageDirectory.ToString() + Java.IO.File.Separator,
                        db
                    );

                    connectionString = string.Format("Data Source={0}", dbpath);
                    conn = new SqliteConnection(connectionString);
                    conn.Open();


                    index = new List<string>();
                    Nass = new List<string>();

                    word = Intent.GetStringExtra("txtsearch");
                    // At pagetxt1 of 1 or below, the query uses _id 1 and leaves pagetxt1 alone.
                    // Otherwise pagetxt1 is decremented first, so from 3 it queries 2 and holds 2
                    // even if no row is found.
                    cmd = new SqliteCommand(string.Format("SELECT nass,id,_id,page FROM book WHERE _id ={0}  ", (pagetxt1 <= 1) ? 1 : (pagetxt1 = pagetxt1 - 1)), conn);

                    reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        index.Add(reader["nass"].ToString());
                        pagetxt = reader["id"].ToString();
                        pagenum = reader["page"].ToString();


                    }
                    try
                    {
                        text = index[0];
                    }
                    catch(ArgumentOutOfRangeException e)
                    {
                        conn.Close();
                        return;
                    }
                    page = Convert.ToInt16(pagetxt);

                    text = text.Replace("]", "]<br>");
                    text = text.Replace("[", "<br>[");
                    text = text.Replace("'", "<br>");

                    if (Intent.GetStringExtra("startlvl1") != null)
                    {
                        string cmdstring = "";
                        if (Intent.GetStringExtra("startlvl1") != Intent.GetStringExtra("endlvl1"))
                        {
                            cmdstring = string.Format("SELECT tit FROM title WHERE lvl=1 and id between {0} and {1}  ", Convert.ToInt32(Intent.GetStringExtra("startlvl1")), Convert.ToInt32(Intent.GetStringExtra("endlvl1")));
                        }
                        else
                        {
                            cmdstring = string.Format("SELECT tit FROM title WHERE lvl=1 and id = {0} ", Convert.ToInt32(Intent.GetStringExtra("startlvl1")));
                        }


                        cmd = new SqliteCommand(cmdstring, conn);
                        reader = cmd.ExecuteReader();
                        head = "";
                        reader.Read();
                        head = reader["tit"].ToString();
                        headText.Text = head;
                    }
                    else
                    {
                        headText.Text = Intent.GetStringExtra("txtbook");
                    }



                    conn.Close();




                    nasstext.TextFormatted = Html.FromHtml(text);
                    nasstext.SetTextIsSelectable(false);


                    pageText.Text = "صفحة " + pagenum;

                };
         
            
                // Finish only marks this activity for closing. The handler still runs to the end,
                // inserts the bookmark and starts the bookmark activity.
                bookmarkButton.Click += (sender, args) =>
                {
                    this.Finish();
                    var intent = new Intent(this, typeof(bookmark));

                    // Reuses the dbpath computed in OnCreate and captured by this lambda.
                    connectionString = string.Format("Data Source={0}", dbpath);
                    conn = new SqliteConnection(connectionString);
                    conn.Open();

                    SqliteCommand insertCmd = new SqliteCommand();
                    insertCmd.Connection = conn;
                    string sqlInsert = "INSERT INTO BOOKMARK (page,nass,book) VALUES (@page, @nass,@book)";

                    insertCmd.CommandText = sqlInsert;
                    insertCmd.CommandType = CommandType.Text;


                    // Stores the shown row's id and the heading, as the "Add bookmark" menu item does.
                    insertCmd.Parameters.Add(new SqliteParameter("@page", page));
                    // nasstext.Text is the displayed text after HTML rendering, while the menu
                    // item stores the markup string text instead.
                    insertCmd.Parameters.Add(new SqliteParameter("@nass", nasstext.Text));
                    insertCmd.Parameters.Add(new SqliteParameter("@book", head));

                    insertCmd.ExecuteNonQuery();

                    string text = "تم الاضافة كعلامة مرجعية";
                    if (conn.State != ConnectionState.Closed)
                    {
                        conn.Close();
                    }

                    StartActivity(intent);
                    Toast.MakeText(this, text, ToastLength.Short).Show();
                };

        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.OptionMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            switch (item.ItemId)
            {

                // Passes the range under start_ and end_, and search as the integer 1 rather than
                // a string.
                case Resource.Id.Content:
                    Intent intent1 = new Intent(this, typeof(content));
                    intent1.PutExtra("start_", start);
                    intent1.PutExtra("end_", end);
                    intent1.PutExtra("search", 1);
                    StartActivity(intent1);

                    return true;

                // Inserts the shown row's id, its markup text and the heading through bound
                // parameters.
                case Resource.Id.BookMarkitem:


                    string db = "majamie.db";
                    string dbpath = System.IO.Path.Combine(
                        Android.OS.Environment.ExternalStorageDirectory.ToString() + Java.IO.File.Separator,
                        db
                    );

                    string connectionString = string.Format("Data Source={0}", dbpath);
                    SqliteConnection conn = new SqliteConnection(connectionString);
                    conn.Open();

                    SqliteCommand insertCmd = new SqliteCommand();
                    insertCmd.Connection = conn;
                    string sqlInsert = "INSERT INTO BOOKMARK (page,nass,book) VALUES (@page, @nass,@book)";

                    insertCmd.CommandText = sqlInsert;
                    insertCmd.CommandType = CommandType.Text;


                    // page holds the id of the shown row, not the page number on screen.
                    insertCmd.Parameters.Add(new SqliteParameter("@page", page));
                    insertCmd.Parameters.Add(new SqliteParameter("@nass", text));
                    insertCmd.Parameters.Add(new SqliteParameter("@book", head));

                    
                    // On a failed insert, the connection is closed, the exception message is
                    // toasted, and the menu event still counts as handled.
                    try
                    {
                        insertCmd.ExecuteNonQuery();
                    }catch(Exception e)
                    {
                        conn.Close();
                        Toast.MakeText(this, e.Message, ToastLength.Short).Show();
                        return true;
                    }
                

                    var intent = new Intent(this, typeof(bookmark));
                    intent.PutExtra("start", start);
                    intent.PutExtra("end", end);



                    if (conn.State != ConnectionState.Closed)
                    {
                        conn.Close();
                    }

                    string message = "تم الاضافة كعلامة مرجعية";
                    Toast.MakeText(this, message, ToastLength.Short).Show();
                    return true;

                // Opens a dialog whose seek bar starts at the saved size and ranges from 0 to 50.
                case Resource.Id.Fontsize:
                    var host = LayoutInflater.Inflate(Resource.Layout.TextSizeDialog, null);

                    var seek1 = host.FindViewById<SeekBar>(Resource.Id.textSizeDialog);

                    ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(this);
                    int savedTextSize = preferences.GetInt("FontSize", 23);
                    seek1.Progress = savedTextSize;


                    seek1.Max = 50;
                    seek1.ProgressChanged += (object sender, SeekBar.ProgressChangedEventArgs e) =>
                    {

                        // Only changes made by the user resize the text and persist the size.
                        if (e.FromUser)
                        {
                            nasstext.TextSize = e.Progress;
                            this.SaveData(e.Progress);
                        }
                    };
                    var alertDialogBuilder = new AlertDialog.Builder(this);

                    alertDialogBuilder.SetView(host);
                    alertDialogBuilder.Create();
                    alertDialogBuilder.Show();

                    return true;

             


                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
        void SaveData(int fontsize)
        {
            // Apply writes the preference asynchronously. The new size is read back by OnCreate
            // and by the dialog on its next opening.
            ISharedPreferences pref = PreferenceManager.GetDefaultSharedPreferences(this);
            ISharedPreferencesEditor editor = pref.Edit();
            editor.PutInt("FontSize", fontsize);
            editor.Apply();
        }
    }
}
