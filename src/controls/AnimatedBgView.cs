/*
 * Shows an animated GIF as a background layer. The inherited Init decodes the GIF, and the
 * override then sizes it to the full design height and centers it horizontally.
 */
using Android.Content;
using Android.Widget;

namespace com.dravavan.controls
{
    public class AnimatedBgView: GifOverlayView
    {
        public AnimatedBgView (Context context, int gifResId, int width, int height, bool isDip = false) 
            : base(context, gifResId, width, height, isDip)
        {
        }

        protected override void Init(Context context, CenterRelativeLayoutParams args)
        {
            base.Init(context, args);
            // Both fractions are divided by the GIF height, and Remeasure multiplies both by the
            // layout height, so the aspect ratio is kept. For example, a 400x200 GIF gives
            // fractions 2 and 1, which makes it 600x300 at a height of 300.
            var maxResolution = this.GifView.GifHeight;
            this.AddConfiguredView(
                GifView,
                CenterRelativeLayout.RatioForValue(maxResolution, this.GifView.GifWidth),
                CenterRelativeLayout.RatioForValue(maxResolution, this.GifView.GifHeight),
                0,
                0,
                0,
                0,
                (v, lp) => lp.AddRule(LayoutRules.CenterHorizontal),
                true);
        }
    }
}
