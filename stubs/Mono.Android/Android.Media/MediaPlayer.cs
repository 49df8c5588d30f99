// Stand-in for Android's android.media.MediaPlayer: the type only (the app declares a field of it).
namespace Android.Media
{
	public class MediaPlayer : Java.Lang.Object
	{
	}
}
