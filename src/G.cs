/*
 * Holds shared static layout settings: which background video resource to play, plus the width,
 * height, margin and vertical position of a video frame. Each frame getter picks a portrait or
 * landscape value from IsPortrait and passes it through CorrectZoom, which divides by ZoomFactor
 * while IsZooming is set. Both flags are read on every access, so callers should set IsPortrait
 * (for example from GetIsPortrait) and IsZooming before reading the derived values.
 */
namespace com.dravavan
{
	public class G
	{
		public static bool UseFullHdVideo = false;
		public static int BgVideoFileIdHd = Resource.Raw.date_background_hd;
		public static int BgVideoFileIdFullHd = Resource.Raw.date_background_full_hd;

		public static int BgVideoFileId
		{ 
			get
			{ 
				// UseFullHdVideo is read on every access, so changing the flag switches the
				// returned resource id without touching either id field.
				return !UseFullHdVideo ? BgVideoFileIdHd : BgVideoFileIdFullHd;
			}
		}
			
		public static readonly string CompanyUrl = "http://www.dravavan.example";
		public static Android.Graphics.Color BlueDesignColor = new Android.Graphics.Color (0x00, 0x2d, 0x62);
		public static float MaxZoomFactor = 2.2f;
		public static float MinZoomFactor = 1.0f;
		static float _vfWidthFactorPortrait = 0.35999998f;
		static float _vfHeightFactorPortrait = 0.315f;
		/// <summary>
		/// Static initializers run in textual order, so the portrait factors must stay declared
		/// above these; for example 1.8 * 0.315 gives a landscape height factor of 0.567.
		/// </summary>
		static float _vfWidthFactorLandscape = 1.8f * _vfWidthFactorPortrait;
		static float _vfHeightFactorLandscape = 1.8f * _vfHeightFactorPortrait;
		static int _vfMarginPortrait = 20.ToDip();
		static int _vfMarginLandscape = 120.ToDip();
		static float _vfYPosFactorPortrait = 0.2f;
		static float _vfYPosFactorLandscape = 300f / 1000f;

		public static float VideoFrameWidthFactor
		{
			get
			{ 
				return CorrectZoom(IsPortrait ? _vfWidthFactorPortrait : _vfWidthFactorLandscape); 
			}
		}

		public static float VideoFrameHeightFactor
		{ 
			get
			{ 
				return CorrectZoom(IsPortrait ? _vfHeightFactorPortrait : _vfHeightFactorLandscape); 
			}
		}

		public static int VideoFrameMargin
		{ 
			get
			{
				// The margin is already converted with ToDip.
				return CorrectZoom(IsPortrait ? _vfMarginPortrait : _vfMarginLandscape); 
			}
		}

		public static float VideoFrameYPosFactor
		{ 
			get
			{ 
				return CorrectZoom(IsPortrait ? _vfYPosFactorPortrait : _vfYPosFactorLandscape); 
			}
		}

		public static float ZoomFactor
		{ 
			get
			{
				// This is the divisor CorrectZoom uses; while zooming in portrait, a width factor
				// of 0.36 becomes about 0.277.
				return IsPortrait ? 1.3f : 1.8f; 
			}
		}

		public static bool IsZooming = false;
		public static bool IsPortrait = false;

		public static bool IsLandscape
		{ 
			get
			{ 
				return !IsPortrait;
			}
		}

		public static float AbsVideoFrameYFactor
		{ 
			get
			{ 
				// Takes the frame's bottom edge (Y plus height), converts it back to unzoomed
				// units, zooms the remaining distance to the bottom, then subtracts from 1.
				// Portrait and zooming: 0.515/1.3 = 0.396, times 1.3 = 0.515, 1-0.515 = 0.485,
				// /1.3 = 0.373, result 0.627; not zooming, the result is 0.515.
				return 1-CorrectZoom(1-UncorrectZoom(VideoFrameYPosFactor + VideoFrameHeightFactor));
			}
		}

		public static int DisabledButtonAlpha = 92;

		public static float WidthFractionForPopupButtons
		{ 
			get
			{
				// The extra factor partly offsets the zoom division: in portrait while zooming,
				// 0.04/1.3*1.2 ≈ 0.037 instead of 0.04.
				return IsPortrait ? CorrectZoom(0.04f, 1.2f) : CorrectZoom(0.05f, 1.4f);
			}
		}

		internal static float CorrectZoom(float v, float addFactorIfZooming = 1.0f)
		{
			if (IsZooming) {
				// Both ZoomFactor branches are positive constants, so this division never divides
				// by zero.
				return v / ZoomFactor * addFactorIfZooming;
			}
			return v;
		}

		internal static int CorrectZoom(int v, float addFactorIfZooming = 1.0f)
		{
			// The float result is truncated toward zero; for example, 120 in landscape while
			// zooming gives 120/1.8 = 66.67, which becomes 66.
			return (int)( 
				IsZooming ? 
				v / ZoomFactor * addFactorIfZooming : v);
		}

		internal static float UncorrectZoom(float v)
		{
			if (IsZooming) {
				return v * ZoomFactor;					
			}
			return v;
		}

		internal static int UncorrectZoom(int v)
		{
			// Because of truncation, the int overloads do not always round-trip:
			// UncorrectZoom(CorrectZoom(x)) can be smaller than x.
			return (int)( 
				IsZooming ? 
				v * ZoomFactor : v);
		}

		public static bool GetIsPortrait(Android.App.Activity activity)
		{
			int width = activity.WindowManager.DefaultDisplay.Width;
			int height = activity.WindowManager.DefaultDisplay.Height;
			// A square display counts as landscape.
			return height > width;
		}
	}
}
