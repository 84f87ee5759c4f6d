/*
 * Lays out a column of PopupButtons around a center image, using fractions of the full height.
 * Init reads the configs from the virtual GetButtonConfigs, which is empty here and supplied by
 * subclasses. InitButtons then builds each button and, as its config asks, a connecting line, a
 * flag label and a pulsating image. Every added view gets an entry in RemeasureActions, so it is
 * resized from the new height. IsEnabled passes enabled state and dimming to each button and its
 * flag and line, and FadeIn shows the layout and staggers the buttons' appear animations.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using com.dravavan.controls;

namespace com.dravavan.menu
{
	public class PopupMenu : CenterRelativeLayout
	{
		public override bool IsEnabled {
			get {
				return base.IsEnabled;
			}
			set {
				base.IsEnabled = value;
				// Enabled controls are fully opaque at 255, and disabled ones use
				// G.DisabledButtonAlpha.
				int alpha = (value) ? 255 : G.DisabledButtonAlpha;
				foreach (PopupButton button in Buttons) {
					button.Enabled = value;
					button.SetAlpha (alpha);
					if (button.Flag != null) {
						// Flag and line are separate views, so they are dimmed through their
						// background drawables.
						button.Flag.Background.SetAlpha (alpha);
					}
					if (button.Line != null) {
						button.Line.Background.SetAlpha (alpha);
					}
				}
			}
		}
			
		public float BottomMarginFactor { get; set; }

		/// <summary>
		/// Only BottomMarginFactor is stored, and the two always add up to 1: setting the top to
		/// 0.3 stores a bottom of 0.7.
		/// </summary>
		public float TopMarginFactor {
			get {
				return 1.0f - BottomMarginFactor;
			}
			set {
				BottomMarginFactor = 1.0f - value;
			}
		}

		public float SpaceFactor { get; set; }

		public float ButtonHeightFactor { get; set; }

		public float ButtonDistanceFromCenterFraction { get; set; }

		public PopupMenu (Context context, int width, int height, bool isDip = false) : base (context, width, height, isDip)
		{
		}

		protected override void LoadMetrics () {
			TopMarginFactor = 0.5f;
			SpaceFactor = 0.04f;
			ButtonHeightFactor = 0.08f;
			ButtonDistanceFromCenterFraction = 0.15f;
		}

		/// <summary>
		/// Uses the vertical fraction and horizontal distance as given, with a fixed drawable and
		/// no line or flag.
		/// </summary>
		public ButtonConfig NewButtonConfig (int index, float topMarginFraction, float distFromCenterFractionX, Action<PopupButton> action)
		{
			return new ButtonConfig {
				FractionY = topMarginFraction,
				DistFromCenterFractionRatioButton = distFromCenterFractionX,
				DrawableId = Resource.Drawable.vorvenenbutton_golf,
				Action = action
			};
		}

		public ButtonConfig NewButtonConfig (int index, bool hasLine = false, float distFromCenterFractionLine = 0.01733f, Action<PopupButton> action = null, bool hasFlag = false, string flagText = null)
		{
			// FractionY stacks buttons by index: with the LoadMetrics values, index 2 gives 0.5 +
			// 2 × (0.08 + 0.04) = 0.74 of the height.
			return new ButtonConfig {
				FractionY = TopMarginFactor + index * (ButtonHeightFactor + SpaceFactor),
				DistFromCenterFractionRatioButton = ButtonDistanceFromCenterFraction,
				DrawableId = Resource.Drawable.button_marker,
				DistFromCenterFractionRatioLine = distFromCenterFractionLine,
				HasLine = hasLine,
				Action = action,
				HasFlag = hasFlag,
				FlagDrawableId = Resource.Drawable.flag,
				FlagWidthHeightRatio = RatioForValue(256, 1200),
				FlagText = flagText
			};
		}

		protected override void Init (Context context, CenterRelativeLayoutParams args)
		{
			// ButtonConfigs must be filled before InitButtons runs, because InitButtons loops over
			// that list.
			base.Init (context, args);
			ButtonConfigs = GetButtonConfigs ();
			InitButtons ();
		}

		public List<ButtonConfig> ButtonConfigs { get; set; }

		public List<PopupButton> Buttons { get; set; }

		protected RelativeLayout.LayoutParams ResizeControl (RelativeLayout.LayoutParams lp, float fullW, float fullH, float fractionW, float fractionH)
		{
			// Both sizes come from fullH, so the ratio is fractionW:fractionH whatever the width
			// is; a height of 1000 with both fractions at 0.08 gives an 80×80 box.
			int h = (int)(fullH * fractionH);
			int w = (int)(fullH * fractionW);
			lp.Width = w;
			lp.Height = h;
			return lp;
		}

		public void AddPopupButton (PopupButton button) {
			var config = button.Config;
			var v = this.AddConfiguredView (button, config.WidthFraction, config.WidthFraction,
				config.DistFromCenterFractionRatioButton + config.WidthFraction / 2, config.FractionY + config.WidthFraction,
				0, 0, null, false);

			// Wraps the action that AddConfiguredView registered: that action runs first, then
			// ResizeControl replaces the size with a square based on the height.
			var remeasure = RemeasureActions [v];
			RemeasureActions [v] = (w, h) => {
				var lp = remeasure (w, h);
				return ResizeControl (lp, w, h, config.WidthFraction, config.WidthFraction);
			};

		}

		public void AddFlagFor(PopupButton button) {
			var config = button.Config;
			var flag = this.AddConfiguredView (new TextView (button.Context), config.WidthFraction * config.FlagWidthHeightRatio, config.WidthFraction,
				config.DistFromCenterFractionRatioButton, config.FractionY + config.WidthFraction , 0, 0,
				delegate(TextView v, RelativeLayout.LayoutParams lp) { 
					var h = lp.Height;
					v.Typeface = Typeface.SansSerif;
					// Text is 40% of the flag height, so a 50 px tall flag gets a text size of 20.
					v.TextSize = h * 0.4f;
					v.Gravity = GravityFlags.CenterVertical;
					v.SetTextColor(Android.Graphics.Color.Black);
					v.TextScaleX = 0.9f;
					v.Text = config.FlagText;
					v.SetPadding(h / 8, 0, 0, 0);
					v.SetTextAppearance(button.Context, Resource.Style.FlagStyle);
					v.SetBackgroundResource (config.FlagDrawableId);
					// Flags start hidden and appear through PopupButton.ToggleFlag.
					v.Visibility = ViewStates.Invisible;
				}, false);
			
			// extra modification function to resize text
			var remeasure = RemeasureActions [flag];
			RemeasureActions [flag] = (w, h) => {
				var lp = remeasure (w, h);
				// Text size is worked out again from each remeasured height, so it follows
				// resizes.
				flag.TextSize = lp.Height * 0.4f;
				return ResizeControl (lp, w, h, config.WidthFraction * config.FlagWidthHeightRatio, config.WidthFraction);
			};

			button.Flag = flag;
			flag.SetAppFontLight();
		}

		public void AddPulsatingVeinFor(PopupButton button) {
			var config = button.Config;
			// Size and position come from fixed ratios; only the drawable comes from the button's
			// config.
			var pulsatingVein = this.AddConfiguredView (new ImageView (button.Context), RatioForValue(1920, 180), RatioForValue(1920, 1020),
				-0.0001f, 1 , 0, 0,
				delegate(ImageView v, RelativeLayout.LayoutParams lp) { 
					v.SetBackgroundResource (config.PulsatingVeinDrawableId);
					v.Visibility = ViewStates.Invisible;
					v.SetAdjustViewBounds(true);
				}, false);
			button.PulsatingVein = pulsatingVein;
		}

		protected RelativeLayout.LayoutParams RemeasureLine(int fullW, int fullH, PopupButton button) {
			var config = button.Config;
			int lineHeight = 1;
			var topMarginFraction = config.FractionY;
            var halfButtonFraction = config.WidthFraction / 2;
			// Places the line at the button's vertical middle: with height 1000, FractionY 0.74
			// and WidthFraction 0.08, the margin is 1000 × (1 − 0.78) = 220 px.
			int bottomMargin = (int)((fullH * (1.0f-(topMarginFraction + halfButtonFraction))));
			int lineMarginFromCenter = (int)(fullH * config.DistFromCenterFractionRatioLine);
			// Spans the gap between the line offset and the button offset; with height 1000, 0.15
			// and 0.01733, (int)132.67 gives 132 px. Abs keeps it positive when the line offset is
			// the larger one.
			int lineWidth = Math.Abs((int)((fullH * (config.DistFromCenterFractionRatioButton - config.DistFromCenterFractionRatioLine))));
			var p = new RelativeLayout.LayoutParams(lineWidth, lineHeight);
			p.BottomMargin = bottomMargin;
			// A negative offset becomes a right margin and a positive one a left margin, so the
			// line moves away from the center on its own side.
			p.RightMargin = (lineMarginFromCenter < 0) ? -lineMarginFromCenter : 0;
			p.LeftMargin = (lineMarginFromCenter > 0) ? lineMarginFromCenter : 0;
			p.AlignWithParent = true;
			return p;
		}

		public void AddLineFor(PopupButton button) {
			var lineView = new View(button.Context);

			RemeasureActions.Add(lineView, (w, h) => RemeasureLine(w, h, button));
			// The action is registered first and then called once with the design size, to get the
			// first layout params.
			var lp = RemeasureActions [lineView] (DesignWidth, DesignHeight);
			lp.AddRule (LayoutRules.CenterHorizontal);
			// The sign of the line offset picks which side of centerImage the line goes on,
			// matching the margins set in RemeasureLine.
			lp.AddRule(button.Config.DistFromCenterFractionRatioLine < 0 ? LayoutRules.LeftOf : LayoutRules.RightOf, Resource.Id.centerImage);
			lp.AddRule (LayoutRules.AlignParentBottom);
			lineView.LayoutParameters = lp;
			lineView.SetBackgroundColor (G.BlueDesignColor);
			AddView (lineView, lp);
			button.Line = lineView;
		}

		protected virtual void InitButtons() {
			Buttons = new List<PopupButton> ();
			// Each button is fully built before Buttons.Add, so IsEnabled and FadeIn only ever see
			// finished buttons.
			foreach (ButtonConfig config in ButtonConfigs) {
				var button = new PopupButton (Context, config);
				button.SetImageResource (config.DrawableId);
				AddPopupButton (button);
				if (config.HasLine) {
					AddLineFor (button);
				}
				if (config.HasFlag) {
					AddFlagFor (button);
				}
				if (config.HasPulsatingVein) {
					AddPulsatingVeinFor(button);
				}
				Buttons.Add (button);
			}
		}
		
		protected virtual List<ButtonConfig> GetButtonConfigs() {
			// The base menu has no buttons; subclasses override this to supply them.
			return new List<ButtonConfig> ();
		}

		public override void FadeIn ()
		{
			Show();
			int appearOffset = 0;
			foreach (var button in Buttons) {
				// Button n starts after n × 20 ms, so the third button starts at 40 ms.
				button.Appear (appearOffset++ * 20);
			}
		}

	}
}
