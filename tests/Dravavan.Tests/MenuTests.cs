/*
 * Drives the app through scripted taps, waits, pinches and drags, then checks the view dump and
 * the log it returns. The areas covered are the veins menu, the disease menu and its video popups,
 * the stockings overlay and the reset-view button. Each test builds its own App, mostly switched
 * to English, so the tests share no state. View lines are found by id or type name and checked
 * with plain substring matches such as " hidden", " anim" or "disabled".
 */
using System;
using System.Linq;
using com.dravavan.menu;
using Xunit;

namespace Dravavan.Tests {
	public class MenuTests {
		[Fact]
		public void TheVeinsMenuShowsAFlagAndAPulsingVeinForATappedButton () {
			var app = new App ().English ();
			Assert.Contains ("I/MENU: clicked button veins", app.Run ("tap buttonVeinsResize", "wait 500"));
			// The dump is cut to start at the veins popup, so indexes into lines, such as flag,
			// count from that menu and stay valid across the later dumps.
			var lines = app.Dump ().SkipWhile (l => !l.Contains (" VeinsPopupMenu ")).ToList ();
			Assert.Equal (7, lines.Count (l => l.Contains (" PopupButton ")));
			int flag = lines.FindIndex (l => l.Contains ("text=\"Great saphenous vein\""));
			// The flag's label line and the line right after it, the pulsing vein, both start
			// hidden; the test relies on the vein following the label in dump order.
			Assert.Contains (" hidden", lines[flag]);
			Assert.Contains (" hidden", lines[flag + 1]);
			// App.Number pulls the tappable handle out of a dump line, and the first popup button
			// is the one whose flag is checked.
			var button = App.Number (lines.First (l => l.Contains (" PopupButton ")));
			app.Run ($"tap {button}", "wait 1000");
			lines = app.Dump ().SkipWhile (l => !l.Contains (" VeinsPopupMenu ")).ToList ();
			Assert.DoesNotContain (" hidden", lines[flag]);
			Assert.EndsWith (" anim", lines[flag + 1]);
			// A second tap on the same button hides the flag again and stops the pulse within 50
			// ms, unlike the 1000 ms wait after the first tap.
			app.Run ($"tap {button}", "wait 50");
			lines = app.Dump ().SkipWhile (l => !l.Contains (" VeinsPopupMenu ")).ToList ();
			Assert.Contains (" hidden", lines[flag]);
			Assert.DoesNotContain (" anim", lines[flag + 1]);
			// Tapping the menu button again closes the menu, leaving no VeinsPopupMenu view at
			// all.
			app.Run ("tap buttonVeinsResize");
			Assert.Empty (app.Views ("VeinsPopupMenu"));
		}

		[Fact]
		public void EachDiseaseButtonOpensItsOwnVideoPopupAndDisablesTheMenus () {
			var app = new App ().English ();
			app.Run ("tap buttonDiseases", "wait 500");
			var buttons = app.Views ("PopupButton").Select (App.Number).ToArray ();
			Assert.Equal (5, buttons.Length);
			// Pairs each of the five buttons, in dump order, with the title and video file its
			// popup must show.
			var videos = new[] { ("Thrombosis", "VideoBG140"), ("Spider veins", "VideoBG142"), ("Varicose veins", "VideoBG144"), ("Oedema", "VideoBG146"), ("Leg ulcer", "VideoBG147") };
			for (int i = 0; i < 5; i++) {
				app.Dump ();
				app.Run ($"tap {buttons[i]}", "wait 500");
				Assert.Contains ($"text=\"{videos[i].Item1}\"", app.View ("popupVideoTitle"));
				// 500 ms after the tap the video is at 500 ms, so playback starts at zero right
				// away.
				Assert.Contains ($"video=started 500/", app.View ("popupVideo"));
				Assert.Contains ($"file={videos[i].Item2}.mp4", app.View ("popupVideo"));
				// While a popup is open the disease button stays disabled; closing it before the
				// next tap lets the loop open each popup from the same state.
				Assert.Contains ("disabled", app.View ("buttonDiseases"));
				app.Run ("tap popupVideoClose");
			}
			app.Run ("tap buttonDiseases");
			Assert.Empty (app.Views ("DiseasePopupMenu"));
		}

		[Fact]
		public void AVideoWithoutInfoTextsIsRefused () {
			// The background video has no info texts, so NumForVideo must throw rather than return
			// a number.
			Assert.Throws<ArgumentOutOfRangeException> (() => StringResolver.NumForVideo (com.dravavan.Resource.Raw.date_background_hd));
		}

		[Fact]
		public void TheStockingsOverlayShowsTheLegWithItsVideoAndClosesTheDiseaseMenu () {
			var app = new App ().English ();
			// Opening the stockings overlay while the disease menu is open closes that menu.
			app.Run ("tap buttonDiseases", "tap buttonStockings", "wait 500");
			Assert.Empty (app.Views ("DiseasePopupMenu"));
			Assert.Single (app.Views ("StockingsOverlayAnimated"));
			// The GifView line must carry a size written as width x height in digits.
			Assert.Matches (@" GifView \d+x\d+", app.Views ("GifView").Single ());
			Assert.Contains ("text=\"Lymphoedema\"", app.View ("popupVideoTitle"));
			Assert.Contains ("video=started 500/5000 ms file=VideoBG149b.mp4", app.View ("popupVideo"));
			app.Run ("tap popupVideoClose", "tap buttonStockings");
			Assert.Empty (app.Views ("StockingsOverlayAnimated"));
		}

		[Fact]
		public void TheStockingsOverlayShowsAGifThatIsNotAnimated () {
			// GIF89a, 1x1, a two-colour table, one image and the trailer
			var gif = new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61, 1, 0, 1, 0, 0x80, 0, 0, 0, 0, 0, 255, 255, 255,
				0x2C, 0, 0, 0, 0, 1, 0, 1, 0, 0, 2, 2, 0x44, 1, 0, 0x3B };
			// App.DirWith puts the still GIF above in place of the resource, so the overlay must
			// still show exactly one GifView.
			var app = new App (App.DirWith ("Resources/raw/icon_bein.gif", gif)).English ();
			app.Run ("tap buttonStockings", "wait 500");
			Assert.Single (app.Views ("GifView"));
		}

		[Fact]
		public void ResetViewBringsTheFrameBackToItsStartingSizeAndMargins () {
			var app = new App ();
			app.Run ("wait 500");
			// The frame's dump line, read before any change, holds its size and margins and serves
			// as the reference.
			var start = app.View ("frame");
			// English is chosen only after start was read; then a pinch and a drag resize and move
			// the frame.
			app.English ().Run ("pinch 400 640 200 400", "drag 100 100 300 300");
			Assert.NotEqual (start, app.View ("frame"));
			app.Run ("tap buttonFullscreenResize");
			Assert.Equal (start, app.View ("frame"));
			// The video texture also comes back to 720x1280.
			Assert.Contains (" 720x1280", app.View ("videoTexture"));
		}
	}
}
