/*
 * Shows a bundled HTML page in a WebView, picking the asset file from the position and type extras
 * of the intent. It keeps link navigation inside the same view.
 */
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Mono.Data.Sqlite;
using Android.App;
using Android.Webkit;
namespace App7
{
    [Activity(Label = "مجاميع أهل البيت", Icon = "@drawable/icon", Theme = "@style/MyTheme")]
    class aboutbook : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.aboutbook);


            int position = Intent.GetIntExtra("position", 1);
            string type = Intent.GetStringExtra("type");

            WebView m_web = FindViewById<WebView>(Resource.Id.webView1);
            string url;
   
            // A type of "1" loads position.htm from the assets. Any other type, including a
            // missing extra, loads i_position.htm. For example, position 3 with type "1" gives
            // 3.htm, and a missing position defaults to 1.
            if (type == "1")
                 url = "file:///android_asset/"+ position.ToString()+".htm";
            
            else
                 url = "file:///android_asset/i_" + position.ToString() + ".htm";
            m_web.Settings.JavaScriptEnabled = true;
            m_web.SetWebViewClient(new authorWebViewClient());
            m_web.LoadUrl(url);
            
            m_web.Settings.BuiltInZoomControls = false;
            m_web.Settings.SetSupportZoom(false);
            m_web.Settings.LoadWithOverviewMode = false;
            m_web.Settings.UseWideViewPort = false;
            m_web.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            m_web.ScrollbarFadingEnabled = false;
        }

    }

    class authorWebViewClient : WebViewClient
    {
        /// <summary>
        /// Loads every clicked link in the same WebView and returns true, so the system does not
        /// open the link in another app.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
           view.LoadUrl(url);


            return true;
        }
    }


}
