/*
 * Checks the state right after start. The version label shows, and the language chooser is visible
 * with nine buttons. Five menu buttons are disabled at alpha 92, and the labels are German before
 * a language is chosen. The background video loops. A broken background video is logged as a
 * warning, and the app still starts.
 */
using System.Linq;
using System.Text;
using Xunit;

namespace Dravavan.Tests {
	public class StartTests {
		[Fact]
		public void TheAppStartsWithTheChooserDisabledMenusAndTheLoopingBackgroundVideo () {
			var app = new App ();
			app.Run ("wait 1000");
			Assert.Contains ("text=\"v1.0\"", app.View ("version"));
			Assert.DoesNotContain ("hidden", app.View ("languageChooser"));
			Assert.Equal (9, app.Dump ().Count (l => l.Contains (" Button id=btn") && !l.Contains ("hidden")));
			foreach (var button in new[] { "buttonVeinsResize", "buttonDiseases", "buttonStockings", "buttonLanguage", "buttonFullscreenResize" })
				Assert.Contains ("disabled alpha=92", app.View (button));
			Assert.Contains ("text=\"Venen\"", app.View ("menuLabelVeinsResize"));
			Assert.Contains ("text=\"Ansicht zurücksetzen\"", app.View ("menuLabelFullscreenResize"));
			var video = app.View ("videoTexture");
			Assert.Contains ("video=started", video);
			Assert.Contains ("ms loop file=date_background_hd.mp4", video);
			Assert.Contains ("I/VIDEO: on video prepared", app.Log);
			app.Run ("wait 500");
			// The background video loops every 4000 ms, so 500 ms later the position wraps: 3800
			// becomes 300.
			Assert.Equal ((App.Position (video) + 500) % 4000, App.Position (app.View ("videoTexture")));
		}

		[Fact]
		public void ABackgroundVideoThatIsNotAnMp4IsLoggedAndTheAppStillStarts () {
			var app = new App (App.DirWith ("Resources/raw/date_background_hd.mp4", Encoding.ASCII.GetBytes ("not a video")));
			app.Run ("wait 1000");
			Assert.Contains ("W/VIDEO: unable to play video. Reason: Unknown.", app.Log);
			Assert.Contains ("video=error", app.View ("videoTexture"));
			Assert.Contains ("text=\"v1.0\"", app.View ("version"));
		}
	}
}
