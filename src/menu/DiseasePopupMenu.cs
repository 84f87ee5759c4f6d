/*
 * Configures a five-button popup menu whose measurements are given against a 1920 reference, and
 * opens a full-frame video popup for whichever button is clicked. ShowVideoPopup adds the new
 * popup to the activity's top-level frame, hides the previous one and keeps only the newest in
 * VideoPopup. Hiding the menu while disposing also removes the current video popup.
 */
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
{	public class DiseasePopupMenu: PopupMenu
	{	PopupVideoFrame VideoPopup {	get; set;	}

		public DiseasePopupMenu (Context context, int width, int height) : base (context, width, height, false)
		{
		}

		/// <summary>
		/// Every factor is given as a value against 1920 and converted by RatioForValue. The
		/// distance from center is positive here, while the veins menu negates it.
		/// </summary>
		protected override void LoadMetrics ()
		{	TopMarginFactor = CenterRelativeLayout.RatioForValue (1920, 1030);
			SpaceFactor = CenterRelativeLayout.RatioForValue (1920, 26);
			ButtonHeightFactor = CenterRelativeLayout.RatioForValue (1920, 80);
			ButtonDistanceFromCenterFraction = CenterRelativeLayout.RatioForValue (1920, 224);
		}

		/// <summary>
		/// count++ numbers the buttons 0 to 4 in the order they are added. Each button passes two
		/// 1920-based ratios and its handler to NewButtonConfig.
		/// </summary>
		protected override List<ButtonConfig> GetButtonConfigs ()
		{	int count = 0;
			List<ButtonConfig> lstReturn = new List<ButtonConfig> ();
			lstReturn.Add (NewButtonConfig (count++, //0
				CenterRelativeLayout.RatioForValue (1920, 1031),
				CenterRelativeLayout.RatioForValue (1920, 8),
				OnButton1));
			lstReturn.Add (NewButtonConfig (count++, //1
				CenterRelativeLayout.RatioForValue (1920, 1149),
				CenterRelativeLayout.RatioForValue (1920, 125),
				OnButton2));
			lstReturn.Add (NewButtonConfig (count++, //2
				CenterRelativeLayout.RatioForValue (1920, 1286),
				CenterRelativeLayout.RatioForValue (1920, 27),
				OnButton3));
			lstReturn.Add (NewButtonConfig (count++, //3
				CenterRelativeLayout.RatioForValue (1920, 1468),
				CenterRelativeLayout.RatioForValue (1920, 86),
				OnButton4));
			lstReturn.Add (NewButtonConfig (count++, //4
				CenterRelativeLayout.RatioForValue (1920, 1675),
				CenterRelativeLayout.RatioForValue (1920, 57),
				OnButton5));
			return lstReturn;
		}

		/// <summary>
		/// Each handler logs its id and opens the video popup for its own raw video resource.
		/// </summary>
		public void OnButton1(PopupButton b)
		{	OnClick(b, "d1");
			ShowVideoPopup(Resource.Raw.VideoBG140);
		}
		public void OnButton2(PopupButton b)
		{	OnClick(b, "d2");
			ShowVideoPopup(Resource.Raw.VideoBG142);
		}
		public void OnButton3(PopupButton b)
		{	OnClick(b, "d3");			
			ShowVideoPopup(Resource.Raw.VideoBG144);
		}
		public void OnButton4(PopupButton b)
		{	OnClick(b, "d4");			
			ShowVideoPopup(Resource.Raw.VideoBG146);
		}
		public void OnButton5(PopupButton b)
		{	OnClick(b, "d5");
			ShowVideoPopup(Resource.Raw.VideoBG147);
		}
		public void OnClick(PopupButton b, string id)
		{	Android.Util.Log.Info("Button_BUTTON", "Clicked {0}", id);
		}
		/// <summary>
		/// The size comes from the frame's measured dimensions, so it is zero if the frame has not
		/// been measured yet. The new popup is added before the old one is hidden, so the frame is
		/// never left without a video popup in between.
		/// </summary>
		PopupVideoFrame ShowVideoPopup(int videoResId)
		{	int height = ParentActivity.BgTopLevelFrame.MeasuredHeight;
			int width = ParentActivity.BgTopLevelFrame.MeasuredWidth;
			PopupVideoFrame popup = new PopupVideoFrame(ParentActivity, videoResId, width, height, false);
			ParentActivity.BgTopLevelFrame.AddView(popup);
			RemoveVideoPopup();
			popup.FadeIn();
			VideoPopup = popup;
			return popup;
		}
		void RemoveVideoPopup()
		{	if(VideoPopup != null)
			{	VideoPopup.Hide(true);
				VideoPopup = null;
			}
		}
		/// <summary>
		/// A plain hide keeps the video popup open; only a disposing hide removes it.
		/// </summary>
		public override void Hide (bool isDisposing = false)
		{	if(isDisposing)
			{	RemoveVideoPopup();
			}
			base.Hide(isDisposing);
		}
	}
}
