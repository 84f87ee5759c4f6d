// Stand-in for Xamarin's Mono.Android binding: Android.Widget. Layouts keep their params and place
// nothing; text, images and progress are kept for what the app and the device read back.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Views;

namespace Android.Widget {
	/// <summary>
	/// Several widget calls keep less than Android: AddRule records no rule, so RelativeLayout
	/// rules never place anything, and text colour and appearance are dropped.
	/// </summary>
	public enum LayoutRules {
		LeftOf = 0,
		RightOf = 1,
		AlignParentBottom = 12,
		CenterInParent = 13,
		CenterHorizontal = 14,
	}

	public class FrameLayout : ViewGroup {
		public FrameLayout (Context context) : base (context) {
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b) {
		}

		internal override ViewGroup.LayoutParams NewParams (int width, int height) => new LayoutParams (width, height);

		public new class LayoutParams : MarginLayoutParams {
			public LayoutParams (int width, int height) : base (width, height) {
			}
		}
	}

	public class LinearLayout : ViewGroup {
		public LinearLayout (Context context) : base (context) {
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b) {
		}

		internal override ViewGroup.LayoutParams NewParams (int width, int height) => new LayoutParams (width, height);

		public new class LayoutParams : MarginLayoutParams {
			public LayoutParams (int width, int height) : base (width, height) {
			}
		}
	}

	public class RelativeLayout : ViewGroup {
		public RelativeLayout (Context context) : base (context) {
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b) {
		}

		internal override ViewGroup.LayoutParams NewParams (int width, int height) => new LayoutParams (width, height);

		public new class LayoutParams : MarginLayoutParams {
			public LayoutParams (int w, int h) : base (w, h) {
			}

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) {
			}

			public bool AlignWithParent { get; set; }

			public void AddRule (LayoutRules verb) {
			}

			public void AddRule (LayoutRules verb, int subject) {
			}
		}
	}

	public class TextView : View {
		public TextView (Context context) : base (context) {
		}

		public string Text { get; set; } = "";

		public Java.Lang.ICharSequence TextFormatted {
			get => new Java.Lang.String (Text);
			set => Text = value?.ToString ();
		}

		public Typeface Typeface { get; set; }

		public float TextSize { get; set; }

		public float TextScaleX { get; set; } = 1;

		public GravityFlags Gravity { get; set; }

		public void SetText (int resid) => Text = Context.GetString (resid);

		/// <summary>
		/// The style argument is dropped; Android applies it, making bold or italic from the
		/// typeface when it has no such style.
		/// </summary>
		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = tf;

		public void SetTextColor (Color color) {
		}

		public void SetTextAppearance (Context context, int resId) {
		}
	}

	public class Button : TextView {
		public Button (Context context) : base (context) {
		}
	}

	public class ImageView : View {
		internal int ImageAlpha = 255;

		public ImageView (Context context) : base (context) {
		}

		/// <summary>
		/// Throws Resources.NotFoundException when the image's file is missing.
		/// </summary>
		public void SetImageResource (int resId) => new BitmapDrawable (resId);

		public void SetScaleType (ScaleType scaleType) {
		}

		/// <summary>
		/// Ignored here; Android resizes the view to the image's aspect ratio when this is on.
		/// </summary>
		public void SetAdjustViewBounds (bool adjustViewBounds) {
		}

		public void SetAlpha (int alpha) => ImageAlpha = alpha;

		public sealed class ScaleType : Java.Lang.Object {
			public static ScaleType FitCenter { get; } = new ScaleType ();
		}
	}

	public class ImageButton : ImageView {
		public ImageButton (Context context) : base (context) {
		}
	}

	public class ProgressBar : View {
		int progress;

		public ProgressBar (Context context) : base (context) {
		}

		public int Max { get; set; } = 100;

		public int Progress {
			get => progress;
			set {
				value = Math.Clamp (value, 0, Max);
				if (value != progress) {
					progress = value;
					OnProgressChanged ();
				}
			}
		}

		internal virtual void OnProgressChanged () {
		}
	}

	public class SeekBar : ProgressBar {
		public SeekBar (Context context) : base (context) {
		}

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;
		public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;

		internal override void OnProgressChanged () =>
			ProgressChanged?.Invoke (this, new ProgressChangedEventArgs ());

		/// <summary>
		/// The user drags the thumb to percent of the bar.
		/// </summary>
		internal void Drag (int percent) {
			StartTrackingTouch?.Invoke (this, new StartTrackingTouchEventArgs ());
			Progress = percent * Max / 100;
			StopTrackingTouch?.Invoke (this, new StopTrackingTouchEventArgs (this));
		}

		/// <summary>
		/// Carries no Progress, FromUser or SeekBar, unlike the binding's args, so a handler here
		/// can read them only from the sender.
		/// </summary>
		public class ProgressChangedEventArgs : EventArgs {
		}

		public class StartTrackingTouchEventArgs : EventArgs {
		}

		public class StopTrackingTouchEventArgs : EventArgs {
			public StopTrackingTouchEventArgs (SeekBar seekBar) {
				SeekBar = seekBar;
			}

			public SeekBar SeekBar { get; }
		}
	}

	/// <summary>
	/// Drives a MediaPlayer: the video is opened at once, and plays once prepared if Start came first.
	/// </summary>
	public class VideoView : SurfaceView {
		MediaPlayer player;
		bool playWhenPrepared;

		public VideoView (Context context) : base (context) {
		}

		public event EventHandler Prepared;

		public void SetVideoURI (Android.Net.Uri uri) {
			player?.Release ();
			player = new MediaPlayer ();
			player.Prepared += (sender, e) => {
				Prepared?.Invoke (sender, e);
				if (playWhenPrepared)
					player.Start ();
			};
			player.SetDataSource (Context, uri);
			player.PrepareAsync ();
		}

		public void Start () {
			playWhenPrepared = true;
			if (player?.Now is MediaPlayer.State.Prepared or MediaPlayer.State.Paused or MediaPlayer.State.Completed)
				player.Start ();
		}
	}
}
