/*
 * Shows the about layout and applies two fonts loaded from the app assets to its two text views.
 * The typefaces are kept in static fields, so every instance shares them, and they are loaded
 * again each time the screen is created.
 */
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
    class about : Activity
    {
        static Android.Graphics.Typeface tb;
        static Android.Graphics.Typeface sb;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            SetContentView(Resource.Layout.about);

            TextView txt1 = FindViewById<TextView>(Resource.Id.textView163);
            TextView txt2 = FindViewById<TextView>(Resource.Id.txt_vr);
            tb = Android.Graphics.Typeface.CreateFromAsset(Assets, "font11.otf");
            sb = Android.Graphics.Typeface.CreateFromAsset(Assets, "AdobeArabic.otf");
            
            txt1.Typeface = tb;
            txt2.Typeface = sb;
        }


    }
}
