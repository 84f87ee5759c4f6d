/*
 * Launcher activity that shows the splash theme full screen with no title bar, then at once starts
 * MainActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Content.PM;
using Android.Views;

namespace com.dravavan
{
	[Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory=true)]
	public class SplashActivity : Activity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			this.RequestWindowFeature(WindowFeatures.NoTitle);
			this.Window.SetFlags(Android.Views.WindowManagerFlags.Fullscreen, Android.Views.WindowManagerFlags.Fullscreen);
			// No content view is set; NoHistory drops this activity once MainActivity takes over.
			StartActivity(typeof(MainActivity));
		}

	}
}
