/*
 * Shows a raw video resource in a looping VideoView placed to the right of centerImage. Init
 * creates and positions the VideoView. The constructor then calls PrepareVideo, which reads
 * VideoView, so it depends on Init having created it by that point. PrepareVideo sets the resource
 * URI and hooks Prepared, where looping is turned on. FadeIn shows the layout and starts playback.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using com.dravavan.controls;
using Android.Media;

namespace com.dravavan.menu
{
	public class StockingsOverlayVideoBak : CenterRelativeLayout
	{
		public VideoView VideoView { get; set; }
        private int VideoResourceId { get; set; }
        public PopupVideoFrame PopupVideo { get; set; }

        public StockingsOverlayVideoBak(Context context, int vidResId, int popupVidResId, int width, int height, bool isDip = false)
                        : base(context, width, height, isDip)
        {
			VideoResourceId = vidResId;
			PrepareVideo();
		}
            
		protected override void Init (Context context, CenterRelativeLayoutParams args)
		{
			base.Init (context, args);
			VideoView = new VideoView(context);
			// SetZOrderOnTop puts the video surface above the window's other content.
			VideoView.SetZOrderOnTop (true);
			this.AddConfiguredView (VideoView, RatioForValue (1920, 205), RatioForValue (1920, 580),
			                        0.0f, RatioForValue (1920, 1341), 0, 0, delegate(VideoView v, RelativeLayout.LayoutParams lp) {
				int offset = -10; // in pixels
				// The left margin is the design height times RatioForValue(3840, −20), the doubled
				// offset.
				lp.LeftMargin = (int)(DesignHeight * RatioForValue(3840, offset * 2));
				lp.AddRule( LayoutRules.CenterHorizontal);
				lp.AddRule( LayoutRules.RightOf, Resource.Id.centerImage );
			}, true);
		}

		public override void FadeIn ()
		{
			base.FadeIn ();
			PlayTheVideo ();
		}

        public void PrepareVideo() {
			Android.Net.Uri uri = Android.Net.Uri.Parse("android.resource://" + Context.PackageName + "/" + VideoResourceId);
			VideoView.SetVideoURI(uri);
			VideoView.Prepared += OnPrepared;
            this.Invalidate();
        }

        public void PlayTheVideo() {
			if (VideoView != null) {
            	VideoView.Start();
			}
        }

        public void OnPrepared(object sender, EventArgs args)
        {
			// The player arrives as the sender of Prepared.
			var mp = sender as MediaPlayer;
			Log.Info("STOCKINGSVIDEO", "on video prepared: {0}x{1}, {2}", mp.VideoHeight, mp.VideoWidth, mp.Duration);
			// Looping makes the clip start over each time it ends, so it keeps playing for as long
			// as the overlay is shown.
			mp.Looping = true;
        }

	}
}
