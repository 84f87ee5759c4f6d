/*
 * Builds an image button from a ButtonConfig and manages its optional companion views. The
 * constructor attaches the config's Action to clicks, and each click checks Enabled when it
 * happens. Appear plays the shared appear animation from its start. ToggleFlag flips the flag
 * label and copies that visibility onto the optional pulsating image, which keeps repeating a fade
 * pulse while it is visible. Flag, Line and PulsatingVein are set from outside, by PopupMenu, and
 * may stay null, but ToggleFlag reads Flag without a null check, so it must be set first.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using com.dravavan.controls;

namespace com.dravavan.menu
{
	public class PopupButton : ImageView
	{
		public ButtonConfig Config { get; set; }
		public TextView Flag { get; set; }
		public View Line { get; set; }
		public ImageView PulsatingVein { get; set; }

		public PopupButton (Context context, ButtonConfig config) : base(context)
		{
			Config = config;
			SetScaleType (ScaleType.FitCenter);
			SetAdjustViewBounds (true);
			if (config.Action != null) {
				// Enabled is read at click time, so disabling the button (PopupMenu.IsEnabled does
				// this) blocks the action without removing the handler.
				Click += (o, a) => { 
					if (Enabled) {
						config.Action (this);
					}
				};
			}
		}

		public void Appear (int delay = 0)
		{
			// Dropping any running animation first makes a repeated Appear begin again from the
			// start.
			ClearAnimation ();
			BringToFront ();
			Animation appearAnimation = CenterRelativeLayout.GetAppearAnimation (Context, delay);
			StartAnimation (appearAnimation);
		}

		public void ToggleFlag() {
			Flag.Visibility = (Flag.Visibility == ViewStates.Visible) ? ViewStates.Invisible : ViewStates.Visible;
			if (PulsatingVein != null) {
				// The vein takes the flag's new visibility, and HandlePulsatingVein then starts or
				// stops the pulse to match it.
				PulsatingVein.Visibility = Flag.Visibility;
				HandlePulsatingVein ();
			}
		}

		private void HandlePulsatingVein() {
			if (PulsatingVein == null) {
				return;
			}
			if (PulsatingVein.Visibility == ViewStates.Visible) {
				// Clearing before starting makes a new cycle begin from zero rather than continue
				// an old one.
				PulsatingVein.ClearAnimation ();
				StartPulsating ();
			} else {
				StopPulsating ();
			}
		}

		private void StartPulsating() {
			Animation pulse = GetPulseAnimation ();
			// Each cycle checks visibility when it ends and, while the vein is still visible,
			// builds and starts a new pulse, so the loop stops once the vein is hidden.
			pulse.AnimationEnd += delegate(object sender, Animation.AnimationEndEventArgs args) {
				if (PulsatingVein.Visibility == ViewStates.Visible) {
					StartPulsating ();
				}
			};
			PulsatingVein.StartAnimation (pulse);
		}

		private void StopPulsating() {
			PulsatingVein.ClearAnimation();
		}

		private Animation GetPulseAnimation () {
			// One 600 ms cycle: fade in over 0-300 ms, then fade out over 300-600 ms. The set's
			// duration is given to each part.
			AlphaAnimation fadeIn = new AlphaAnimation (0, 1);
			fadeIn.Duration = 300;
			AlphaAnimation fadeOut = new AlphaAnimation (1, 0);
			fadeOut.Duration = 300;
			fadeOut.StartOffset = 300;
			// Passing true makes both fades share the linear interpolator set on the set.
			AnimationSet pulsateAnimation = new AnimationSet (true);
			pulsateAnimation.SetInterpolator(Context, Android.Resource.Animation.LinearInterpolator);
			pulsateAnimation.Duration = 300;
			pulsateAnimation.AddAnimation (fadeIn);
			pulsateAnimation.AddAnimation (fadeOut);
			return pulsateAnimation;
		}
	}
}
