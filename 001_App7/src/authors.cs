/*
 * Contact screen. It applies two asset fonts to its text views and wires three buttons, each of
 * which opens a fixed external web address through an ACTION_VIEW intent. The system chooses which
 * installed app handles each address.
 */
using System;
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
    [Activity(Label = "مجاميع أهل البيت", Icon = "@drawable/icon", Theme = "@style/MyTheme.Splash")]
    class authors : Activity
    {
        static Android.Graphics.Typeface tb;
        static Android.Graphics.Typeface sb;
   
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            SetContentView(Resource.Layout.authors);

            // Get our button from the layout resource,
            // and attach an event to it
            Button btn1 = FindViewById<Button>(Resource.Id.button1);
            Button btn2 = FindViewById<Button>(Resource.Id.button2);
            Button btn3 = FindViewById<Button>(Resource.Id.btn_home);
            TextView txt1 = FindViewById<TextView>(Resource.Id.textView163);
            TextView txt2 = FindViewById<TextView>(Resource.Id.txt_vr);
            // The typefaces are static and loaded again on each creation, so all instances share
            // the pair loaded last.
            tb = Android.Graphics.Typeface.CreateFromAsset(Assets, "font11.otf");
            sb = Android.Graphics.Typeface.CreateFromAsset(Assets, "AdobeArabic.otf");

            txt1.Typeface = tb;
            txt2.Typeface = sb;

            // StartActivity throws ActivityNotFoundException if no installed app can view the
            // address. The same holds for the other two buttons.
            btn3.Click += delegate
            {
                Intent intent02 = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.vallatro.com"));
                StartActivity(intent02);

            };
            btn1.Click += delegate
            {
                Intent intent02 = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.facebook.com/garrino"));
                StartActivity(intent02);

            };
            btn2.Click += delegate
            {
                Intent intent02 = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://mobile.twitter.com/garrino2017"));
                StartActivity(intent02);

            };
        }


    }
}
