// Stand-in for Mono.Android's Java.IO.File: a path on the device's storage.
namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public static readonly string Separator = "/";

		readonly string path;

		public File (string path)
		{
			this.path = path;
		}

		public override string ToString ()
		{
			return path;
		}
	}
}
