/*
 * Configures a seven-button vein popup menu. Each button has a line, a flag titled through
 * StringResolver and a pulsating-vein drawable. Measurements are given against a 1920 reference,
 * and the distances from center are negated. A click logs the button's number and toggles its flag
 * when its config has one, which every button here does.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using com.dravavan.controls;
using com.dravavan;

namespace com.dravavan.menu
{	public class VeinsPopupMenu: PopupMenu
	{	public VeinsPopupMenu (Context context, int width, int height) : base (context, width, height, false)
		{
		}

		/// <summary>
		/// The negated distance from center puts these buttons on the side opposite the disease
		/// menu's positive value, while the spacing and button height match it.
		/// </summary>
		protected override void LoadMetrics ()
		{	TopMarginFactor = CenterRelativeLayout.RatioForValue (1920, 1005);
			SpaceFactor = CenterRelativeLayout.RatioForValue (1920, 26);
			ButtonHeightFactor = CenterRelativeLayout.RatioForValue (1920, 80);
			ButtonDistanceFromCenterFraction = -CenterRelativeLayout.RatioForValue (1920, 224);
		}

		/// <summary>
		/// The base config is always marked with a pulsating vein, so veinId is always used as the
		/// drawable id. Every call here passes its own vein drawable and line distance, so neither
		/// default is used.
		/// </summary>
		ButtonConfig NewButtonConfigEx(int index, bool hasLine = false, float distFromCenterFractionLine = 0.01733f, Action<PopupButton> action = null, 
			bool hasFlag = false, string flagText = null, int veinId = 0)
		{	ButtonConfig cfg = NewButtonConfig(index, hasLine, distFromCenterFractionLine, action, hasFlag, flagText);
			cfg.HasPulsatingVein = true;
			cfg.PulsatingVeinDrawableId = veinId;
			return cfg;
		}
		/// <summary>
		/// Button i, for i from 0 to 6, gets vein number i+1 for its flag title, the drawable
		/// vein_pulse_(i+1), a negated line offset and the handler OnVeins(i+1). The titles are
		/// resolved through ParentActivity when the list is built.
		/// </summary>
		protected override List<ButtonConfig> GetButtonConfigs ()
		{	int count = 0;
			List<ButtonConfig> lstReturn = new List<ButtonConfig> ();
			lstReturn.Add (NewButtonConfigEx (count++, //0
								true,
								-CenterRelativeLayout.RatioForValue (1920, 35), 
								OnVeins1, true, StringResolver.TitleForVein(ParentActivity, 1, null), Resource.Drawable.vein_pulse_1));
			lstReturn.Add (NewButtonConfigEx (count++, //1
								true,
								-CenterRelativeLayout.RatioForValue (1920, 57),
								OnVeins2, true, StringResolver.TitleForVein(ParentActivity, 2, null), Resource.Drawable.vein_pulse_2));
			lstReturn.Add (NewButtonConfigEx (count++, //2
								true,
								-CenterRelativeLayout.RatioForValue (1920, 103),
								OnVeins3, true, StringResolver.TitleForVein(ParentActivity, 3, null), Resource.Drawable.vein_pulse_3));
			lstReturn.Add (NewButtonConfigEx (count++, //3
								true,
								-CenterRelativeLayout.RatioForValue (1920, 64),
								OnVeins4, true, StringResolver.TitleForVein(ParentActivity, 4, null), Resource.Drawable.vein_pulse_4));
			lstReturn.Add (NewButtonConfigEx (count++, //4
								true,
								-CenterRelativeLayout.RatioForValue (1920, 100),
								OnVeins5, true, StringResolver.TitleForVein(ParentActivity, 5, null), Resource.Drawable.vein_pulse_5));
			lstReturn.Add (NewButtonConfigEx (count++, //5
								true,
								-CenterRelativeLayout.RatioForValue (1920, 84),
								OnVeins6, true, StringResolver.TitleForVein(ParentActivity, 6, null), Resource.Drawable.vein_pulse_6));
			lstReturn.Add (NewButtonConfigEx (count++, //6
								true,
								-CenterRelativeLayout.RatioForValue (1920, 58),
								OnVeins7, true, StringResolver.TitleForVein(ParentActivity, 7, null), Resource.Drawable.vein_pulse_7));
			return lstReturn;
		}

		/// <summary>
		/// The seven handlers differ only in the id they pass on for logging.
		/// </summary>
		public void OnVeins1(PopupButton b)
		{	OnClick(b, "1");
		}
		public void OnVeins2(PopupButton b)
		{	OnClick(b, "2");
		}
		public void OnVeins3(PopupButton b)
		{	OnClick(b, "3");
		}
		public void OnVeins4(PopupButton b)
		{	OnClick(b, "4");
		}
		public void OnVeins5(PopupButton b)
		{	OnClick(b, "5");
		}
		public void OnVeins6(PopupButton b)
		{	OnClick(b, "6");
		}
		public void OnVeins7(PopupButton b)
		{	OnClick(b, "7");
		}

		/// <summary>
		/// Only buttons whose config has HasFlag toggle their flag, and all seven set it to true.
		/// </summary>
		public void OnClick(PopupButton b, string id)
		{	Android.Util.Log.Info("VEINS_BUTTON", "Clicked {0}", id);
			// the flag itself is handled in the control
			if(b.Config.HasFlag)
			{	b.ToggleFlag();
			}
		}
	}
}
