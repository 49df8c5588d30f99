/*
 * Prepares the app's local database and then hands off to the main screen. On launch it copies
 * `majamie.db` from the app assets to the root of external storage if no copy exists there. It
 * opens that copy with SQLite and creates the `BOOKMARK` table if needed. It then shows the
 * `toast` layout and asks the `AlarmManager` to start the `mybook` activity three seconds later.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Mono.Data.Sqlite;
using System.Data;
using Java.IO;
using System.IO;
namespace App7
{
    [Activity(Label = "مجاميع أهل البيت", MainLauncher = true, Icon = "@drawable/icon",NoHistory=true, Theme = "@style/MyTheme.Splash")]
    class _Toast : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            string dbName = "majamie.db";
            // The file sits at the root of external storage. `search_result` builds the same path,
            // so the two must agree.
            string dbPath = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator, dbName);
            
                // Copying happens only when the file is absent. An existing copy is kept as it is,
                // including any bookmarks already stored in it.
                if (!System.IO.File.Exists(dbPath))
            {
               
                using (var br = new BinaryReader(Assets.Open(dbName), new System.Text.UTF8Encoding()))
                using (var bw = new BinaryWriter(new FileStream(dbPath, FileMode.Create)))
                {
                    byte[] buffer = new byte[2048];
                    int length = 0;
                    // `Read` returns 0 at end of stream, and each pass writes only the bytes
                    // actually read. For example, a 5000-byte asset is written as 2048, 2048 and
                    // 904 bytes.
                    while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
                        bw.Write(buffer, 0, length);
                }
            }
                string conString = string.Format("Data Source={0}", dbPath);
                var con = new SqliteConnection(conString);
                con.Open();
            // `IF NOT EXISTS` lets this run on every launch without failing once the table exists.
            string query = "CREATE TABLE IF NOT EXISTS BOOKMARK (page INT , nass VARCHAR(1000),book VARCHAR(100))";


            var cmd = new SqliteCommand();
            cmd.Connection = con;
            cmd.CommandText = query;

            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
           
				con.Close();
            SetContentView(Resource.Layout.toast);
            Intent main = new Intent(this, typeof(mybook));
            AlarmManager alarmManager = (AlarmManager)GetSystemService(Context.AlarmService);
            PendingIntent pendingIntent = PendingIntent.GetActivity(ApplicationContext, 0, main, PendingIntentFlags.UpdateCurrent);
            // The alarm fires 3000 ms after now on the elapsed-time clock. `UpdateCurrent` with
            // request code 0 replaces any pending launch of the same intent rather than queueing
            // another.
            alarmManager.Set(AlarmType.ElapsedRealtime,
                                       SystemClock.ElapsedRealtime() + 3000,
                                       pendingIntent);
       
        }

        protected override void OnRestart()
        {
            // If the user navigates back to this activity, it closes itself instead of showing
            // again.
            this.Finish();
            base.OnRestart();
           
        }


    }
}
