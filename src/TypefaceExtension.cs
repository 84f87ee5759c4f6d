/*
 * Extension methods that apply asset fonts to TextViews, loading each font file from the app
 * assets once and reusing the cached Typeface from a shared thread-safe dictionary keyed by asset
 * path.
 */
using System.Collections.Concurrent;
using Android.App;
using Android.Graphics;
using Android.Widget;

namespace com.dravavan
{
	public static class TypefaceExtension
	{
		public static ConcurrentDictionary<string, Typeface> Fonts = new ConcurrentDictionary<string, Typeface>();

		public static void SetFont(this TextView view, string font, TypefaceStyle style = TypefaceStyle.Normal)
		{
			//lookup the typeface from the dictionary. If it's not there, then
			//create it and add it to the dictionary.
			Typeface face = Fonts.GetOrAdd(font, (s) => Typeface.CreateFromAsset(global::Android.App.Application.Context.Assets,
					font));

			// The style is applied on each call, so one cached face serves every style of that
			// font.
			view.SetTypeface(face, style);
		}

		/// <summary>
		/// These helpers differ only in the asset path they pass to SetFont.
		/// </summary>
		public static void SetAppFont(this TextView view){
			SetFont (view, "fonts/FrutigerNextLTW1G-Regular.otf");
		}
	
		public static void SetAppFontLight(this TextView view){
			SetFont (view, "fonts/FrutigerNextLTW1G-Light.otf");
		}

		public static void SetAppFontLightCn(this TextView view){
			SetFont (view, "fonts/FrutigerNextLTW1G-LightCn.otf");
		}


		public static void SetAppFontBold(this TextView view){
			SetFont (view, "fonts/FrutigerNextLTW1G-Bold.otf");
		}

	}
}
