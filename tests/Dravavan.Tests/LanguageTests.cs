/*
 * Tests that no menu acts until a language is chosen, that choosing one relabels the menus and
 * enables them, and that every language gives every string the app asks for.
 */
using System.Linq;
using Android.App;
using com.dravavan.menu;
using Xunit;

namespace Dravavan.Tests {
	public class LanguageTests {
		static readonly string[] MenuButtons = { "buttonVeinsResize", "buttonDiseases", "buttonStockings", "buttonLanguage", "buttonFullscreenResize" };

		[Fact]
		public void ChoosingALanguageRelabelsTheMenusHidesTheChooserAndEnablesTheMenus () {
			var app = new App ();
			// The wait of 600 lets the chooser's closing finish before the labels and buttons are
			// read.
			Assert.Contains ("I/LANGUAGE_MENU: Language en chosen", app.Run ("tap btnEnglishLang", "wait 600"));
			Assert.Contains ("text=\"Veins\"", app.View ("menuLabelVeinsResize"));
			Assert.Contains ("text=\"Reset view\"", app.View ("menuLabelFullscreenResize"));
			Assert.Contains ("hidden", app.View ("languageChooser"));
			foreach (var button in MenuButtons)
				Assert.EndsWith (" alpha=255", app.View (button));
		}

		[Fact]
		public void TheLanguageButtonShowsTheChooserAgainAndANewChoiceRelabelsKeepingTheZoom () {
			var app = new App ().English ();
			// Reopening the chooser closes the open Veins menu and disables the five menu buttons,
			// shown at alpha 92 instead of 255.
			app.Run ("pinch 400 640 200 400", "tap buttonVeinsResize", "tap buttonLanguage", "wait 600");
			Assert.DoesNotContain ("hidden", app.View ("languageChooser"));
			Assert.Empty (app.Views ("VeinsPopupMenu"));
			foreach (var button in MenuButtons)
				Assert.Contains ("disabled alpha=92", app.View (button));
			// After the new choice the zoom from the earlier pinch remains, and the reopened Veins
			// menu carries Korean titles.
			app.Run ("tap btnKoreanLang", "wait 600", "tap buttonVeinsResize");
			Assert.Contains ("text=\"정맥\"", app.View ("menuLabelVeinsResize"));
			Assert.Contains (" 2160x2560", app.View ("frame"));
			Assert.Contains (app.Views ("TextView"), l => l.Contains ("text=\"대복재정맥\""));
		}

		[Fact]
		public void TheMenusDoNothingBeforeALanguageIsChosen () {
			var app = new App ();
			var log = app.Run ("wait 500", "tap buttonVeinsResize", "tap buttonDiseases", "tap buttonStockings", "tap buttonFullscreenResize", "wait 500");
			Assert.DoesNotContain ("clicked button", log);
			Assert.Empty (app.Views ("VeinsPopupMenu").Concat (app.Views ("DiseasePopupMenu")).Concat (app.Views ("StockingsOverlayAnimated")));
		}

		[Fact]
		public void EveryLanguageHasEveryStringTheAppAsksFor () {
			// The launch is kept only for its effect; the strings are then read through
			// Application.Context.
			new App ();
			var context = Application.Context;
			// Nine codes, each checked for five menu titles, seven vein titles and six disease and
			// info box titles and texts.
			foreach (var lang in new[] { "de", "en", "fr", "es", "po", "it", "ru", "cn", "ko" }) {
				for (int n = 1; n <= 5; n++)
					Assert.NotEmpty (StringLoader.TitleForMenuButton (context, lang, n));
				for (int n = 1; n <= 7; n++)
					Assert.NotEmpty (StringLoader.TitleForVein (context, lang, n));
				for (int n = 1; n <= 6; n++) {
					Assert.NotEmpty (StringLoader.TitleForDisease (context, lang, n));
					Assert.NotEmpty (StringLoader.TitleForInfoBox (context, lang, n));
					Assert.NotEmpty (StringLoader.TextFormattedForInfoBox (context, lang, n).ToString ());
				}
				// Only the sixth info box is checked for a footnote resource.
				Assert.NotEqual (0, StringLoader.FootNoteResIdForInfoBox (context, lang, 6));
			}
		}
	}
}
