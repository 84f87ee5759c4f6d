// Stand-in for Xamarin's Mono.Android binding: Android.Graphics and its Drawables. Nothing is painted:
// drawing calls do nothing, and only what the app reads back is kept.
using System;
using System.IO;
using System.Text;
using Android.Content.Res;

namespace Android.Graphics {
	public struct Color {
		public Color (int r, int g, int b) : this (r, g, b, 255) {
		}

		public Color (int r, int g, int b, int a) {
		}

		public static Color Transparent => new Color (0, 0, 0, 0);

		public static Color Black => new Color (0, 0, 0);
	}

	public enum TypefaceStyle {
		Normal = 0,
	}

	public class Typeface : Java.Lang.Object {
		public static Typeface SansSerif { get; } = new Typeface ();

		public static Typeface CreateFromAsset (AssetManager mgr, string path) =>
			File.Exists (mgr.PathOf (path)) ? new Typeface () : throw new IOException ("Font asset not found " + path);
	}

	public class Paint : Java.Lang.Object {
	}

	public class Rect : Java.Lang.Object {
		public Rect (int left, int top, int right, int bottom) {
		}
	}

	public sealed class Bitmap : Java.Lang.Object {
		internal int Width, Height;

		public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap { Width = width, Height = height };

		public sealed class Config : Java.Lang.Object {
			public static Config Argb8888 { get; } = new Config ();
		}
	}

	public class Canvas : Java.Lang.Object {
		public Canvas (Bitmap bitmap) {
			Width = bitmap.Width;
			Height = bitmap.Height;
		}

		internal Canvas (int width, int height) {
			Width = width;
			Height = height;
		}

		public int Width { get; }

		public int Height { get; }

		public void DrawColor (Color color) {
		}

		public void DrawBitmap (Bitmap bitmap, Rect src, Rect dst, Paint paint) {
		}
	}

	/// <summary>
	/// A TextureView's surface.
	/// </summary>
	public class SurfaceTexture : Java.Lang.Object {
		internal readonly Android.Views.TextureView View;

		internal SurfaceTexture (Android.Views.TextureView view) {
			View = view;
		}
	}

	/// <summary>
	/// A GIF: its size from the screen descriptor, its duration from the frames' delays.
	/// </summary>
	public class Movie : Java.Lang.Object {
		int width, height, duration;

		public int Width () => width;

		public int Height () => height;

		public int Duration () => duration;

		public bool SetTime (int relativeMilliseconds) => true;

		public void Draw (Canvas canvas, float x, float y) {
		}

		/// <summary>
		/// null when the stream is not a GIF.
		/// </summary>
		public static Movie DecodeStream (Stream @is) {
			var data = new MemoryStream ();
			@is.CopyTo (data);
			var d = data.ToArray ();
			if (d.Length < 13 || Encoding.ASCII.GetString (d, 0, 3) != "GIF")
				return null;
			var movie = new Movie { width = d[6] | d[7] << 8, height = d[8] | d[9] << 8 };
			int i = 13 + ColorTableSize (d[10]);
			while (i < d.Length && d[i] != 0x3B) {
				if (d[i] == 0x21) {
					// an extension: a graphic control extension holds the frame's delay in 1/100 s
					if (d[i + 1] == 0xF9)
						movie.duration += (d[i + 4] | d[i + 5] << 8) * 10;
					i = SkipSubBlocks (d, i + 2);
				} else if (d[i] == 0x2C) {
					// an image: its descriptor, its colour table, the LZW code size, then its data
					i = SkipSubBlocks (d, i + 11 + ColorTableSize (d[i + 9]));
				} else {
					return null;
				}
			}
			return movie;
		}

		static int ColorTableSize (byte flags) => (flags & 0x80) != 0 ? 3 << ((flags & 7) + 1) : 0;

		static int SkipSubBlocks (byte[] d, int i) {
			while (i < d.Length && d[i] != 0)
				i += d[i] + 1;
			return i + 1;
		}
	}
}

namespace Android.Graphics.Drawables {
	public abstract class Drawable : Java.Lang.Object {
		internal int Alpha = 255;

		public virtual void SetAlpha (int alpha) {
			Alpha = alpha;
		}
	}

	public class ColorDrawable : Drawable {
		public ColorDrawable (Color color) {
		}
	}

	/// <summary>
	/// An image from a resource file.
	/// </summary>
	public class BitmapDrawable : Drawable {
		internal BitmapDrawable (int resId) {
			Resources.App.FileOf (resId);
		}
	}
}
