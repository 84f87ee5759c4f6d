/*
 * Each test launches the app, mostly choosing English first, then drives it with device commands
 * and checks sizes, margins and video state in the dump's lines for views picked by id or type.
 */
using Xunit;

namespace Dravavan.Tests {
	/// <summary>
	/// Zoom and pan, rotation, the logo, pause and resume.
	/// </summary>
	public class GestureTests {
		[Fact]
		public void APinchDoublesTheFrameAndTheNextWiderOneStopsAtTheMaximum () {
			var app = new App ().English ();
			Assert.Contains (" 1080x1280", app.View ("frame"));
			// The pinch doubles the frame, 1080x1280 to 2160x2560; the Veins menu grows with it.
			app.Run ("tap buttonVeinsResize", "pinch 400 640 200 400");
			Assert.Contains (" 2160x2560", app.View ("frame"));
			Assert.Contains (" 2160x2560", app.Views ("VeinsPopupMenu")[0]);
			Assert.Contains (" 1440x2560", app.View ("videoTexture"));
			Assert.Contains ("video=started", app.View ("videoTexture"));
			// This wider pinch would pass the cap, so the frame stops at 2376x2816, 2.2 times its
			// start.
			app.Run ("pinch 400 640 100 400");
			Assert.Contains (" 2376x2816", app.View ("frame"));
		}

		[Fact]
		public void APinchInwardsStopsAtTheMinimum () {
			var app = new App ().English ();
			app.Run ("pinch 400 640 400 200");
			Assert.Contains (" 1080x1280", app.View ("frame"));
		}

		[Fact]
		public void ADragMovesTheFrameFromWhereItPassedTheThresholdAndTheNextAddsToIt () {
			var app = new App ().English ();
			app.Run ("drag 100 100 300 300");
			Assert.Contains (" margins=180,0,0,-180", app.View ("frame"));
			// A drag of 200,200 moved the frame 180 each way; this one of 50,100 adds 40,80, and
			// the next, 5,8, stays under the threshold and moves nothing.
			app.Run ("drag 100 100 150 200");
			Assert.Contains (" margins=220,0,0,-260", app.View ("frame"));
			app.Run ("drag 100 100 105 108");
			Assert.Contains (" margins=220,0,0,-260", app.View ("frame"));
		}

		[Fact]
		public void GesturesBeforeALanguageIsChosenChangeNothing () {
			var app = new App ();
			app.Run ("wait 500");
			var frame = app.View ("frame");
			app.Run ("pinch 400 640 200 400", "drag 100 100 300 300");
			Assert.Equal (frame, app.View ("frame"));
		}

		[Fact]
		public void RotatingRescalesTheFrameKeepsTheZoomAndClosesTheDiseaseMenu () {
			var app = new App ().English ();
			// After rotating, the 2x zoom is kept on a frame that is 675x800 at no zoom, giving
			// 1350x1600.
			app.Run ("pinch 400 640 200 400", "tap buttonDiseases", "rotate");
			Assert.Contains (" 1280x800", app.View ("topLevelFrame"));
			Assert.Contains (" 1350x1600", app.View ("frame"));
			Assert.Empty (app.Views ("DiseasePopupMenu"));
		}

		[Fact]
		public void TheLogoOpensTheCompanysPage () {
			Assert.Contains ("VIEW http://www.dravavan.example", new App ().Run ("tap logo"));
		}

		[Fact]
		public void TheBackgroundVideoPausesWithTheAppAndPlaysOnWhenItComesBack () {
			var app = new App ();
			app.Run ("wait 500", "pause", "wait 500");
			Assert.Contains ("video=paused 500/", app.View ("videoTexture"));
			// The paused half second adds nothing: 500 before the pause, 1000 after half a second
			// more of play.
			app.Run ("resume", "wait 500");
			Assert.Contains ("video=started 1000/", app.View ("videoTexture"));
		}
	}
}
