/*
 * Carries the GIF resource id from the GifOverlayView constructor to AddControls.
 */
namespace com.dravavan.controls
{
    public class GifOverlayViewParams: CenterRelativeLayoutParams
    {
        public int GifResourceId { get; set; }
    }
}
