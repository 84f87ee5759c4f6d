/*
 * A GIF overlay that also manages a video popup covering the parent activity's top-level
 * background frame. The constructor builds the PopupVideoFrame at that frame's current measured
 * size. Init places the GIF to the right of centerImage at the bottom and makes sure its left
 * margin is applied again on every remeasure. FadeIn attaches the video to the frame the first
 * time and fades it in together with the overlay, and Hide hides both.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using com.dravavan.controls;
using Android.Graphics.Drawables;

namespace com.dravavan.menu
{
	public class StockingsOverlayAnimated : GifOverlayView
	{
		public PopupVideoFrame PopupVideo { get; set; }

		public StockingsOverlayAnimated (Context context, int width, int height, bool isDip = false) : base(context, Resource.Raw.icon_bein, width, height, isDip)
		{
			PopupVideo = new PopupVideoFrame (context, Resource.Raw.VideoBG149b, ParentActivity.BgTopLevelFrame.MeasuredWidth, ParentActivity.BgTopLevelFrame.MeasuredHeight, false);
		}

		protected override void Init (Context context, CenterRelativeLayoutParams args)
		{
			base.Init (context, args);
			int offset = -10; // in pixels
			this.AddConfiguredView (GifView, RatioForValue (1920, GifView.GifWidth), RatioForValue (1920, GifView.GifHeight),
				0.0f, RatioForValue (1920, 1341 + GifView.GifHeight), 0, 0, delegate(GifView v, RelativeLayout.LayoutParams lp) {
				// The margin is the design height times RatioForValue(3840, −20), the doubled
				// offset.
				lp.LeftMargin = (int)(DesignHeight * RatioForValue(3840, offset * 2));
				lp.AddRule( LayoutRules.CenterHorizontal);
				lp.AddRule( LayoutRules.RightOf, Resource.Id.centerImage );
				lp.AddRule( LayoutRules.AlignParentBottom );
			}, true);
			var resize = RemeasureActions [GifView];
			// Wraps the base remeasure action so the same margin is worked out again from the new
			// height after that action runs.
			RemeasureActions [GifView] = ((w, h) => {
				var lp = resize (w, h);
				lp.LeftMargin = (int)(h * RatioForValue (3840, offset * 2));
				return lp;
			});
		}
			
		public override void FadeIn ()
		{
			base.FadeIn ();
			// A null ParentView means the popup is not attached yet, so it is added only once
			// however often FadeIn runs.
			if (PopupVideo.ParentView == null) {
				ParentActivity.BgTopLevelFrame.AddView (PopupVideo);
			}
			PopupVideo.FadeIn ();
		}

		public override void Hide (bool isDisposing = false)
		{
			base.Hide (isDisposing);
			if (PopupVideo != null) {
				PopupVideo.Hide (isDisposing);
			}
		}
	}
}
