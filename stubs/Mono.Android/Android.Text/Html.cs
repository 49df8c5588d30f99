// Stand-in for Android's android.text (Mono.Android's Android.Text): Html.FromHtml turns HTML into
// styled text as Android does (line breaks from <br> and block tags, other tags dropped, entities
// decoded, runs of white space made one space) and keeps the red runs of <font color='red'>.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Android.Text
{
	public interface ISpanned
	{
	}

	public class TextChangedEventArgs : EventArgs
	{
	}

	public static class Html
	{
		static readonly Regex token = new Regex (@"<(/?)([a-zA-Z0-9]+)([^>]*)>|<!--.*?-->|<[^>]*>|[^<]+|<", RegexOptions.Singleline);
		static readonly Regex color = new Regex (@"color\s*=\s*[""']?\s*([#\w]+)", RegexOptions.IgnoreCase);
		static readonly HashSet<string> blocks = new HashSet<string> { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "li", "tr", "ul", "ol", "table", "blockquote" };
		static readonly HashSet<string> hidden = new HashSet<string> { "head", "script", "style", "title" };

		public static ISpanned FromHtml (string source)
		{
			return Parse (source ?? "");
		}

		internal sealed class Spanned : Java.Lang.Object, ISpanned
		{
			internal string Text;
			internal readonly List<KeyValuePair<int, int>> Red = new List<KeyValuePair<int, int>> ();

			public override string ToString ()
			{
				return Text;
			}

			/// <summary>
			/// The text with its red runs written {red}...{/red}, as the device shows it.
			/// </summary>
			internal string Marked ()
			{
				var marks = new SortedDictionary<int, string> ();
				foreach (var r in Red) {
					if (r.Value <= r.Key)
						continue;
					marks [r.Key] = (marks.TryGetValue (r.Key, out var m) ? m : "") + "{red}";
					marks [r.Value] = "{/red}" + (marks.TryGetValue (r.Value, out m) ? m : "");
				}
				var sb = new StringBuilder (Text);
				var keys = new List<int> (marks.Keys);
				keys.Reverse ();
				foreach (var at in keys)
					sb.Insert (at, marks [at]);
				return sb.ToString ();
			}
		}

		/// <summary>
		/// Only red font colours survive as runs. Android's FromHtml also keeps bold, italic,
		/// underline, links and other font colours as spans; this stub drops them to plain text.
		/// </summary>
		internal static Spanned Parse (string html)
		{
			var sb = new StringBuilder ();
			var fonts = new Stack<int> ();
			var result = new Spanned ();
			string skipUntil = null;
			foreach (Match m in token.Matches (html)) {
				var name = m.Groups [2].Value.ToLowerInvariant ();
				bool closing = m.Groups [1].Value == "/";
				if (skipUntil != null) {
					if (closing && name == skipUntil)
						skipUntil = null;
					continue;
				}
				if (!m.Groups [2].Success) {
					if (!m.Value.StartsWith ("<", StringComparison.Ordinal) || m.Value == "<")
						AddText (sb, WebUtility.HtmlDecode (m.Value));
					continue;
				}
				if (hidden.Contains (name) && !closing) {
					skipUntil = name;
				} else if (name == "br") {
					sb.Append ('\n');
				} else if (blocks.Contains (name)) {
					if (sb.Length > 0 && sb [sb.Length - 1] != '\n')
						sb.Append ('\n');
				} else if (name == "font" && !closing) {
					var c = color.Match (m.Groups [3].Value);
					var red = c.Success && (c.Groups [1].Value.Equals ("red", StringComparison.OrdinalIgnoreCase) || c.Groups [1].Value.Equals ("#ff0000", StringComparison.OrdinalIgnoreCase));
					fonts.Push (red ? sb.Length : -1);
				} else if (name == "font" && fonts.Count > 0) {
					var start = fonts.Pop ();
					if (start >= 0)
						result.Red.Add (new KeyValuePair<int, int> (start, sb.Length));
				}
			}
			result.Text = sb.ToString ();
			return result;
		}

		static void AddText (StringBuilder sb, string text)
		{
			foreach (var c in text) {
				if (c == ' ' || c == '\n' || c == '\r' || c == '\t') {
					char before = sb.Length == 0 ? '\n' : sb [sb.Length - 1];
					if (before != ' ' && before != '\n')
						sb.Append (' ');
				} else {
					sb.Append (c);
				}
			}
		}
	}
}
