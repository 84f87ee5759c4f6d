/*
 * An overlay whose AddControls decodes a GIF into a GifView. The GIF resource id travels in
 * GifOverlayViewParams because AddControls runs inside the base constructor.
 */
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Android.Util;

namespace com.dravavan.controls
{
    public class GifOverlayView : CenterRelativeLayout
    {
        public GifView GifView { get; set; }

        public GifOverlayView(Context context, int gifResId, int width, int height, bool isDip = false) 
            : base(context, width, height, isDip, new GifOverlayViewParams(){GifResourceId = gifResId})
        {
        }

        protected override void AddControls(Context context, CenterRelativeLayoutParams args)
        {
            // The GifView is only created here, not added to the layout. Subclasses such as
            // AnimatedBgView place it.
            GifView = new GifView(context, (args as GifOverlayViewParams).GifResourceId);
        }
    }
}
