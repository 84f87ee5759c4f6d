/*
 * Opens a video popup through the Popup helper and checks its controls through the view dump. It
 * covers pause and resume, restart after the end, the seek bar, the info panel and its footnote,
 * closing, margins on a denser screen and a player whose video fails. Times in video= lines are
 * playback positions, so each check pairs the waits with the expected position: 500 ms at open
 * plus 300 ms after resuming gives 800. MediaPlayer.Live is read to count the players still alive
 * after a close.
 */
using System.Linq;
using Android.Media;
using Xunit;

namespace Dravavan.Tests {
	/// <summary>
	/// The video popup's controls, in a disease popup and in the stockings popup.
	/// </summary>
	public class PopupTests {
		/// <summary>
		/// English, with the first disease's popup open, or the stockings one, for 500 ms.
		/// </summary>
		static App Popup (bool stockings, App app = null) {
			// A passed App keeps its own setup, such as a density or a replaced resource; English
			// is applied either way.
			app = (app ?? new App ()).English ();
			if (stockings) {
				// The stockings popup opens straight from its button, while a disease popup needs
				// the menu open for 500 ms and then a tap on its first button.
				app.Run ("tap buttonStockings");
			} else {
				app.Run ("tap buttonDiseases", "wait 500");
				app.Run ("tap " + App.Number (app.Views ("PopupButton")[0]));
			}
			// Both paths then wait 500 ms, so every test starts with the video at 500 ms.
			app.Run ("wait 500");
			return app;
		}

		[Fact]
		public void ATapOnTheVideoPausesItAndTheNextResumesIt () {
			var app = Popup (false);
			app.Run ("tap popupVideo", "wait 500");
			// The position stays at 500 through the 500 ms pause.
			Assert.Contains ("video=paused 500/", app.View ("popupVideo"));
			app.Run ("tap popupVideo", "wait 300");
			// Resuming continues from 500, so 300 ms later the position is 800.
			Assert.Contains ("video=started 800/", app.View ("popupVideo"));
		}

		[Fact]
		public void RestartPlaysTheVideoFromTheStartAfterItEnded () {
			var app = Popup (true);
			// 6000 ms runs past the 5000 ms stockings video, so it has completed.
			app.Run ("wait 6000");
			Assert.Contains ("video=completed", app.View ("popupVideo"));
			app.Run ("tap popupVideoRestart", "wait 200");
			// Restart begins at 0, so 200 ms later the position is 200.
			Assert.Contains ("video=started 200/", app.View ("popupVideo"));
		}

		[Fact]
		public void TheSeekBarFollowsTheVideoRestsAt100AndSeeksWhereItIsDragged () {
			var app = Popup (false);
			// At 500 of the first disease video's 3000 ms the bar shows 16: 500 * 100 / 3000 =
			// 16.67, cut to 16.
			Assert.Contains (" progress=16", app.View ("popupVideoProgress"));
			// Seeking to 50 jumps to 1500 ms; 300 ms later the position is 1800 and the bar shows
			// 60.
			app.Run ("seek popupVideoProgress 50", "wait 300");
			Assert.Contains ("video=started 1800/3000", app.View ("popupVideo"));
			Assert.Contains (" progress=60", app.View ("popupVideoProgress"));
			app.Run ("wait 2000");
			// 2000 ms more runs past the end, and the bar rests at 100.
			Assert.Contains (" progress=100", app.View ("popupVideoProgress"));
		}

		[Fact]
		public void CloseRemovesThePopupStopsItsPlayerAndEnablesTheMenus () {
			var app = Popup (true);
			// Opening the info panel first lets the test check that close also removes the
			// PopupInfoFrame.
			app.Run ("tap popupVideoInfo", "wait 400");
			var log = app.Run ("tap popupVideoClose");
			Assert.Contains ("D/Debug: SurfaceTextureDestroyed", log);
			Assert.Contains ("D/mp: mp released", log);
			Assert.Empty (app.Views ("PopupVideoFrame").Concat (app.Views ("PopupInfoFrame")));
			// alpha=255 marks the disease button as enabled again, against alpha=92 while it is
			// disabled.
			Assert.EndsWith (" alpha=255", app.View ("buttonDiseases"));
		}

		[Fact]
		public void InfoSlidesInThePanelWithoutAFootnoteForADiseaseAndTheNextTapSlidesItOut () {
			var app = Popup (false);
			app.Run ("tap popupVideoInfo", "wait 400");
			Assert.DoesNotContain (" hidden", app.Views ("PopupInfoFrame").Single ());
			Assert.Contains ("text=\"Thrombosis\"", app.View ("popupInfoTitle"));
			Assert.Contains ("text=\"A blood clot blocks a deep vein.", app.View ("popupInfoBody"));
			// A disease has no footnote, so that view is gone rather than shown empty.
			Assert.Contains (" gone", app.View ("popupInfoFootNote"));
			app.Run ("tap popupVideoInfo", "wait 400");
			// After sliding out, the panel is hidden, not removed.
			Assert.Contains (" hidden", app.Views ("PopupInfoFrame").Single ());
		}

		[Fact]
		public void TheStockingsInfoPanelShowsItsFootnoteInTheCurrentLanguage () {
			var app = Popup (true);
			app.Run ("tap popupVideoInfo", "wait 400");
			Assert.Contains ("text=\"Lymphoedema\"", app.View ("popupInfoTitle"));
			Assert.Contains ("text=\"Compression for lymphoedema is fitted by a specialist.\"", app.View ("popupInfoFootNote"));
			Assert.DoesNotContain (" gone", app.View ("popupInfoFootNote"));
		}

		[Fact]
		public void TheFrameKeepsItsMarginOf20dpOnADenserScreen () {
			var app = Popup (false, new App (density: 2));
			// 20 dp at density 2 is 40 px, checked on the last LinearLayout in the dump.
			Assert.Contains (" margins=40,", app.Views ("LinearLayout").Last ());
		}

		[Fact]
		public void CloseReleasesAPlayerThatFailedOnItsVideo () {
			// The first disease video is replaced with three bytes that are not a video, so its
			// player fails.
			var app = Popup (false, new App (App.DirWith ("Resources/raw/VideoBG140.mp4", new byte[] { 1, 2, 3 })));
			Assert.Contains ("video=error", app.View ("popupVideo"));
			app.Run ("tap popupVideoClose");
			Assert.Empty (app.Views ("PopupVideoFrame"));
			// Exactly one MediaPlayer stays live after the close, so the failed popup's player is
			// not kept.
			Assert.Single (MediaPlayer.Live);
		}

		[Fact]
		public void ASecondInfoTapWhileThePanelSlidesInIsIgnored () {
			var app = Popup (false);
			// The second tap comes 100 ms into the 400 ms slide; if it were taken, the panel would
			// slide back out and end hidden.
			app.Run ("tap popupVideoInfo", "wait 100", "tap popupVideoInfo", "wait 400");
			Assert.DoesNotContain (" hidden", app.Views ("PopupInfoFrame").Single ());
		}
	}
}
