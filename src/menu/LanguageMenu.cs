/*
 * Drives the language chooser panel. Construction wires nine buttons in the given layout to one
 * callback, each button passing its own lowercase code. SlideIn and SlideOut move the panel
 * vertically by its own height over 500 ms. The panel is shown when sliding in starts and hidden
 * when sliding out ends.
 */
using System;

using Android.Content;
using Android.Media;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;


namespace com.dravavan.menu {
	public class LanguageMenu {
		public LanguageMenu(Context context, 
		                    LinearLayout layout, 
		                    Action<string> buttonCallback) {
			
			this.Layout = layout;
			this.Context = context;

			SetupButtonCallbacks (buttonCallback);
		}

		public LinearLayout Layout { get; set; }

		public Context Context { get; set; }

		private void SetupButtonCallbacks(Action<string> callback) {
			SetupButtonCallback (Resource.Id.btnGermanLang, "de", callback);
			SetupButtonCallback (Resource.Id.btnEnglishLang, "en", callback);
			SetupButtonCallback (Resource.Id.btnFrenchLang, "fr", callback);
			SetupButtonCallback (Resource.Id.btnSpanishLang, "es", callback);
			SetupButtonCallback (Resource.Id.btnPortugeseLang, "po", callback);
			SetupButtonCallback (Resource.Id.btnItalianLang, "it", callback);
			SetupButtonCallback (Resource.Id.btnRussianLang, "ru", callback);
			SetupButtonCallback (Resource.Id.btnChineseLang, "cn", callback);
			SetupButtonCallback (Resource.Id.btnKoreanLang, "ko", callback);
		}

		private void SetupButtonCallback(int id, string lang, Action<string> callback) {
			// Each id must exist in Layout, or subscribing Click on the null button throws.
			var btn = this.Layout.FindViewById<Button> (id);
			btn.Click += (sender, args) => {
				callback(lang);
			};
		}

		public void SlideOut(Action<LinearLayout> onEnd = null) {
			// kill previous animation, to force layout properties to positions of
			// animation, rather than retaining the previous values
			if (this.Layout.Animation != null) {
				this.Layout.Animation.Cancel ();
			}

			var slide = GetSlideOutAnimation ();
			// This runs alongside the handler that GetSlideOutAnimation adds. onEnd receives the
			// layout so that the caller can, for example, detach it.
			slide.AnimationEnd += (sender, args) => {
				this.Layout.Visibility = ViewStates.Invisible;

				if(onEnd != null)
					onEnd(this.Layout);
			};
			this.Layout.StartAnimation(slide);

		}

		public void SlideIn() {

			// kill previous animation, to force layout properties to positions of
			// animation, rather than retaining the previous values
			if (this.Layout.Animation != null) {
				this.Layout.Animation.Cancel ();
			}

			var slide = GetSlideInAnimation ();
			this.Layout.StartAnimation(slide);
		}


		private Animation GetSlideOutAnimation() {
			// Y moves from 0 to one panel height down, while X stays at 0.
			var slideout = new TranslateAnimation (Dimension.RelativeToSelf, 0, 
				Dimension.RelativeToSelf, 0,
				Dimension.RelativeToSelf, 0,
				Dimension.RelativeToSelf, 1);
			slideout.Duration = 500;
			slideout.SetInterpolator (Context, Android.Resource.Animation.DecelerateInterpolator);

			slideout.AnimationEnd += (sender, args) => {
				this.Layout.Visibility = ViewStates.Gone;
			};

			return slideout;
		}

		private Animation GetSlideInAnimation() {

			// This mirrors the slide-out: Y starts one panel height down and returns to 0.
			var slidein = new TranslateAnimation (Dimension.RelativeToSelf, 0,
				Dimension.RelativeToSelf, 0,
				Dimension.RelativeToSelf, 1,
				Dimension.RelativeToSelf, 0);
			slidein.Duration = 500;

			slidein.SetInterpolator (Context, Android.Resource.Animation.DecelerateInterpolator);
			// Visibility is set at the start so that the panel can be seen while it slides.
			slidein.AnimationStart += (sender, args) => {
				this.Layout.Visibility = ViewStates.Visible;
			};

			return slidein;

		}


	}
}
