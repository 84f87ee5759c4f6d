/*
 * A PopupMenu whose GetButtonConfigs returns seven fixed configs. Init therefore builds seven
 * markers, each joined to centerImage by a line, with no click action, flag or pulsating image.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace com.dravavan.menu
{
	public class TestPopupMenu : PopupMenu
	{
		public TestPopupMenu(Context context, int width, int height) : base(context, width, height) {}

		protected override List<ButtonConfig> GetButtonConfigs ()
		{
			// Every button sits at horizontal distance 0, and FractionY grows by 0.048 from
			// 0.58133 to 0.86933.
			var buttonData = new List<ButtonConfig> ();
			// Each config leaves Action null, so PopupButton adds no click handler.
			buttonData.Add (new ButtonConfig { FractionY = 0.58133f, DistFromCenterFractionRatioButton = 0.0f, DistFromCenterFractionRatioLine = 0.01733f, HasLine = true, DrawableId = Resource.Drawable.button_marker });
			buttonData.Add (new ButtonConfig { FractionY = 0.62933f, DistFromCenterFractionRatioButton = 0.0f, DistFromCenterFractionRatioLine = 0.04667f, HasLine = true, DrawableId = Resource.Drawable.button_marker });
			buttonData.Add (new ButtonConfig { FractionY = 0.67733f, DistFromCenterFractionRatioButton = 0.0f, DistFromCenterFractionRatioLine = 0.05067f, HasLine = true, DrawableId = Resource.Drawable.button_marker });
			buttonData.Add (new ButtonConfig { FractionY = 0.72533f, DistFromCenterFractionRatioButton = 0.0f, DistFromCenterFractionRatioLine = 0.036f, HasLine = true, DrawableId = Resource.Drawable.button_marker });
			buttonData.Add (new ButtonConfig { FractionY = 0.77333f, DistFromCenterFractionRatioButton = 0.0f, DistFromCenterFractionRatioLine = 0.05266f, HasLine = true, DrawableId = Resource.Drawable.button_marker });
			buttonData.Add (new ButtonConfig { FractionY = 0.82133f, DistFromCenterFractionRatioButton = 0.0f, DistFromCenterFractionRatioLine = 0.04533f, HasLine = true, DrawableId = Resource.Drawable.button_marker });
			// Only the line offsets differ, and all are positive, so RemeasureLine gives each line
			// a left margin and places it right of centerImage. At height 1500 the first line is
			// |(int)(1500 × −0.01733)| = 25 px wide.
			buttonData.Add (new ButtonConfig { FractionY = 0.86933f, DistFromCenterFractionRatioButton = 0.0f, DistFromCenterFractionRatioLine = 0.02867f, HasLine = true, DrawableId = Resource.Drawable.button_marker });

			return buttonData;
		}
	}
}
