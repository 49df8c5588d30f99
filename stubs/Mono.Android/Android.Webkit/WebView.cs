// Stand-in for Android's android.webkit (Mono.Android's Android.Webkit): a web view that loads pages
// from the app's assets (file:///android_asset/...) and shows their text; its links are followed
// through the WebViewClient as Android does. There is no network: other pages show Android's error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using AndroidHost;

namespace Android.Webkit
{
	public class WebView : View
	{
		const string AssetPrefix = "file:///android_asset/";
		static readonly Regex href = new Regex (@"<a\s[^>]*?href\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);

		WebViewClient client;
		string url, text = "";
		readonly List<string> links = new List<string> ();

		public WebView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
		}

		public WebSettings Settings { get; } = new WebSettings ();

		public void SetWebViewClient (WebViewClient client)
		{
			this.client = client;
		}

		public void LoadUrl (string url)
		{
			this.url = url;
			links.Clear ();
			string path = url.StartsWith (AssetPrefix, StringComparison.Ordinal) ? Device.Current.Resources.Asset (Uri.UnescapeDataString (url.Substring (AssetPrefix.Length))) : null;
			if (path == null || !File.Exists (path)) {
				text = "Webpage not available";
				return;
			}
			var page = File.ReadAllText (path);
			text = Html.Parse (page).Text.Trim ();
			foreach (Match m in href.Matches (page))
				links.Add (m.Groups [1].Success ? m.Groups [1].Value : m.Groups [2].Success ? m.Groups [2].Value : m.Groups [3].Value);
		}

		/// <summary>
		/// The page's link that the user taps (written as in the page or resolved), resolved
		/// against the page's address; null when the page has no such link.
		/// </summary>
		internal string Link (string target)
		{
			foreach (var link in links) {
				var resolved = new Uri (new Uri (url), link).ToString ();
				if (target == link || target == resolved)
					return resolved;
			}
			return null;
		}

		/// <summary>
		/// A tapped link: the client may take it, else the page loads it; with no client it is
		/// handed to the browser.
		/// </summary>
		internal void Follow (string link)
		{
			if (client == null)
				Device.Current.Browser.Add (link);
			else if (!client.ShouldOverrideUrlLoading (this, link))
				LoadUrl (link);
		}

		internal override string Describe ()
		{
			return (text == "" ? "" : " " + Device.Quote (text)) + (url == null ? "" : " url=" + url);
		}
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url)
		{
			return false;
		}
	}

	public sealed class WebSettings : Java.Lang.Object
	{
		internal WebSettings ()
		{
		}

		public bool JavaScriptEnabled { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }

		public void SetSupportZoom (bool support)
		{
		}
	}
}
