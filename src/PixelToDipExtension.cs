/*
 * Multiplies an int by the display density and truncates the result, so 10 at density 2.0 gives
 * 20.
 */
using Android.App;
using Android.Runtime;
using Android.Content;

namespace com.dravavan {
	public static class PixelToDipExtension {
    public static int ToDip(this int pixel) {
        return (int)(pixel * Application.Context
                                        .Resources.DisplayMetrics.Density);
    }
}

}
