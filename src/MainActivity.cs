/*
 * Runs the app's full-screen screen: a looping background video inside a frame that the user can
 * pinch-zoom and pan, a menu bar whose popups MenuHandler manages, and a language chooser.
 * OnCreate wires views, gestures and menus, then disables menus and gestures until a language is
 * chosen. OnGlobalLayout measures the frame and creates the ViewScaler on its first pass; after a
 * rotation flagged through IsDirty, it also rescales. Zoom and pan events flow through UpdateScale
 * and UpdatePosition into that ViewScaler. The video view is created lazily, and the activity
 * lifecycle pauses and restarts it.
 */
using System;
using System.IO;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views.Animations;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Media;
using Android.Graphics;

using com.dravavan.controls;
using com.dravavan.menu;
using String = System.String;
using Uri = Android.Net.Uri;

namespace com.dravavan {
	/// <summary>
	/// Orientation and ScreenSize are listed here, so rotation calls OnConfigurationChanged instead
	/// of recreating the activity, which keeps the video and zoom state.
	/// </summary>
	[Activity (Label = "Dravavan", Icon = "@drawable/icon",
		ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize
    )]
	public class MainActivity : Activity {

		/// <summary>
		/// These give the background video's aspect. Widths are derived from measured heights as
		/// height * 720 / 1280, so a frame 1920 tall gives 1080 wide.
		/// </summary>
		const int VideoWidth = 720;
		const int VideoHeight = 1280;

		MyVideoView _video;
		/// <summary>
		/// Guards the one-time creation of _video in TheVideoView.
		/// </summary>
		object _mutex = new object ();

		// note that we had issues using animted gifs on a different version
		// of the Android SDK. So when in doubt reverting to a video usually
		// helps
		bool UseAnimatedGif = false;


		MenuHandler MenuHandler{ get; set; }
		public int MyHeight { get; set; }

		public int MyWidth { get; set; }

		/// <summary>
		/// These view properties look the view up on every access, so they return null until
		/// SetContentView has run in OnCreate.
		/// </summary>
		internal FrameLayout BgTopLevelFrame {
			get {
				return FindViewById<FrameLayout>(Resource.Id.topLevelFrame);
			}
		}

		internal FrameLayout BgFrame {
			get {
				return FindViewById<FrameLayout>(Resource.Id.frame);
			}
		}

		internal LinearLayout ContentFrame {
			get {
				return FindViewById<LinearLayout>(Resource.Id.contentFrame);
			}
		}

		/// <summary>
		/// Creates the video view once. It checks _video again inside the lock so that two callers
		/// racing here cannot create two instances. It reads TextureView, so the first access must
		/// come after SetContentView.
		/// </summary>
		internal MyVideoView TheVideoView {
			get {
				if (_video == null) {
					lock (_mutex) {
						if (_video == null) {
							_video = new MyVideoView (this, TextureView);
						}
					}
				}

				return _video;
			}
		}

		internal TextureView TextureView { 
			get { 
				return FindViewById<TextureView>(Resource.Id.videoTexture); 
			} 
		}

		internal ImageView VideoBg { 
			get { 
				return FindViewById<ImageView>(Resource.Id.videoBg); 
			} 
		}

		internal ImageView LogoView {
			get { 
				return FindViewById<ImageView>(Resource.Id.logo); 
			} 
		}

		/// <summary>
		/// Pan and zoom act on this frame directly; the image and texture inside it are only
		/// scaled.
		/// </summary>
		View ZoomTarget { 
			get { 
				return this.BgFrame; 
			} 
		}


		internal ZoomGestureDetector ZoomHandler { get; set; }

		internal PanGestureDetector PanHandler{ get; set; }

		internal ViewScaler ViewScaler{ get; set; }

		internal LanguageMenu LanguageChooser{ get; set; }

		internal bool IsLanguageChooserShown{ get; set; }

		protected override void OnCreate (Bundle bundle) {
			base.OnCreate (bundle);

			// Orientation is recorded before layout so that OnConfigurationChanged can compare
			// against it.
			G.IsPortrait = G.GetIsPortrait (this);

			RequestWindowFeature (WindowFeatures.NoTitle);

			Window.SetFlags (WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
			// Every FindViewById-based property depends on this layout being set first.
			SetContentView (Resource.Layout.Main);	
			SetVersion ();

			// MenuHandler's constructor looks up menu buttons and labels, so it must run after
			// SetContentView.
			MenuHandler = new MenuHandler (this);
			MenuHandler.SetClickHandlers ();

			LogoView.Click += (sender, args) => {
				GotoWebPage();
			};

			if (!UseAnimatedGif) {
				LoadTheVideo ();
			}

			// This fires on every layout pass, not once, so OnGlobalLayout must stay idempotent.
			BgTopLevelFrame.ViewTreeObserver.GlobalLayout += OnGlobalLayout; 

			LanguageChooser = new LanguageMenu(this, 
			                                   FindViewById<LinearLayout>(Resource.Id.languageChooser), 
			                                   OnLanguageChosen
			                                  );
			// Menus and touch gestures stay off from here until OnLanguageChosen or EnableMenus
			// sets IsEnabled back to true.
			MenuHandler.IsEnabled = false;

			// Passing TheVideoView creates the video view here if LoadTheVideo was skipped.
			ZoomHandler = new ZoomGestureDetector (this, this.TheVideoView);
			ZoomHandler.Scale += OnScale;
			ZoomHandler.ScaleStart += OnScaleStart;
			ZoomHandler.ScaleEnd += OnScaleEnd;

			PanHandler = new PanGestureDetector (this, 10f);
			PanHandler.Start += OnPanStart;
			PanHandler.Move += OnPanMove;
			PanHandler.End += OnPanEnd;
		}


		private void SetVersion() {
			var versionLabel = FindViewById<TextView> (Resource.Id.version);
			versionLabel.Text = string.Format("v{0}", this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName);
		}



		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) {
			base.OnConfigurationChanged(newConfig);

			Log.Info ("CONFIG", "Orientation changed to {0}", newConfig.Orientation);

			// The dimensions logged below are still the old ones. MyWidth and MyHeight only change
			// on the next OnGlobalLayout, which IsDirty tells to rescale.
			bool wasPortrait = G.IsPortrait;
			G.IsPortrait = G.GetIsPortrait(this);

			if (G.IsPortrait != wasPortrait) {
				Log.Info("CONFIG", "Switched dimensions to {0}x{1}", MyWidth, MyHeight);
			}

			NeedsScaleRefresh ();
		}

		private void NeedsScaleRefresh() {
			IsDirty = true;
		}

		private void ReloadLanguageMenu() {
			var parent = LayoutInflater.Inflate (Resource.Layout.LanguageChooser, 
			                                     this.LanguageChooser.Layout.Parent as ViewGroup, true)
				as LinearLayout;
			var orig = this.LanguageChooser.Layout.Parent as ViewGroup;

			Log.Info ("CONFIG", "Reloading correct language menu");
			if (IsLanguageChooserShown) {
				Log.Info ("CONFIG", "- sliding out old language menu");
				this.LanguageChooser.SlideOut ((LinearLayout l) => {
					Log.Info ("CONFIG", "- detaching old language menu");
					orig.RemoveView (l);
				});

				Log.Info ("CONFIG", "- creating new language menu instance");
				this.LanguageChooser = new LanguageMenu(this, parent, OnLanguageChosen);
				Log.Info ("CONFIG", "- sliding in new language menu");
				this.LanguageChooser.SlideIn ();
			} else {
				Log.Info ("CONFIG", "- detaching old language menu");
				orig.RemoveView (this.LanguageChooser.Layout);
				Log.Info ("CONFIG", "- creating new language menu instance");
				this.LanguageChooser = new LanguageMenu(this, parent, OnLanguageChosen);
			}
		}


		/// <summary>
		/// OnConfigurationChanged sets this flag; OnGlobalLayout clears it after updating the
		/// ViewScaler dimensions and resetting the scale.
		/// </summary>
		bool IsDirty = false;

		private void OnPanEnd (object sender, PanGestureEventArgs e) {
			Log.Info ("MAIN", "OnPanEnd {2}x{3} at {0}x{1}", e.X, e.Y, e.DeltaX, e.DeltaY);
			// Offsets are measured from the pan's start point, not from the previous event: a
			// start at X 100 and a current X of 160 gives dx 60. Only this final call persists the
			// move.
			UpdatePosition (e.X - e.StartX, e.Y - e.StartY, true);
		}

		private void OnPanMove (object sender, PanGestureEventArgs e) {
			Log.Info ("MAIN", "OnPanMove {2}x{3} at {0}x{1}", e.X, e.Y, e.DeltaX, e.DeltaY);
			UpdatePosition (e.X - e.StartX, e.Y - e.StartY);
		}

		private void OnPanStart (object sender, PanGestureEventArgs e) {
			Log.Info ("MAIN", "OnPanStart at {0}x{1}", e.X, e.Y);
		}

		private void OnScaleStart (object sender, ZoomGestureEventArgs e){
			// The texture is hidden and playback paused for the whole pinch. OnScaleEnd reverses
			// both after it has committed the final factor.
			this.TextureView.Visibility = ViewStates.Invisible;
			this.TheVideoView.Pause ();

			ViewScaler.UpdateBottomMargin (ZoomTarget);
		}


		private void OnScaleEnd(object sender, ZoomGestureEventArgs e)  {

			UpdateScale (e.CurrentFactor, e.FocusX, e.FocusY, true);

			this.TextureView.Visibility = ViewStates.Visible;
			this.TheVideoView.Start ();
		}

		private void OnScale (object sender, ZoomGestureEventArgs e) {
			// ViewScaler is only created in the first OnGlobalLayout, so scale events arriving
			// before then are dropped.
			if(ViewScaler == null)	// still loading
				return;

			Log.Debug ("DEBUG", "ImageView has dimensions: {0}x{1}", VideoBg.MeasuredWidth, VideoBg.MeasuredHeight);
			UpdateScale (e.CurrentFactor, e.FocusX, e.FocusY);
		}

		/// <summary>
		/// The frame is scaled around the focus point, while the image and texture get -1 in its
		/// place. The mustPersist branch runs at gesture end, after a language choice and after a
		/// layout refresh, and commits the factor into ViewScaler.
		/// </summary>
		internal void UpdateScale (float factor, float cx, float cy, bool mustPersist = false) {


			// scale parent by focus point, and don't let it be moved further
			ViewScaler.ApplyScale (ZoomTarget, factor, cx, cy, false, true, true);


			// scale image
			ViewScaler.ApplyScale (VideoBg, factor, -1, -1);

			// scale video texture
			ViewScaler.ApplyScale (TextureView, factor, -1, -1);

			// settle result as new scale
			if (mustPersist) {
				ViewScaler.UpdateScale (factor);

				ViewScaler.UpdateBottomMargin (ZoomTarget);
			}
		}

		internal void UpdatePosition (float dx, float dy, bool mustPersist = false) {
			ViewScaler.ApplyMove (ZoomTarget, dx, dy, mustPersist);
		}

		/// <summary>
		/// Called once the video is prepared and from the resize menu button. The frame gets both
		/// its position and its scale reset; its children only get their scale reset.
		/// </summary>
		internal void ResetScaleAndPos() {

			ViewScaler.ResetPosition (ZoomTarget);
			ViewScaler.ResetScale (ZoomTarget);

			ViewScaler.ResetScale(VideoBg);
			ViewScaler.ResetScale (TextureView);
		}

		public override bool OnTouchEvent(MotionEvent e) {
			// While menus are enabled, both detectors see every event, and false is returned
			// either way.
			if (!MenuHandler.IsEnabled)
				return false;
			
			ZoomHandler.Detector.OnTouchEvent (e);
			PanHandler.OnTouchEvent (e);
			return false;
		}


		protected void GotoWebPage() {

			Intent intent = new Intent (Intent.ActionView);
			intent.SetData (Uri.Parse (G.CompanyUrl));
			this.StartActivity (intent);
		}

		protected void OnGlobalLayout(object sender, EventArgs args) {
			var parent = this.BgFrame;
			MyHeight = parent.MeasuredHeight;
			// Integer math with the multiplication first keeps precision: a frame 1000 tall gives
			// 720000 / 1280 = 562 wide.
			MyWidth = MyHeight * VideoWidth / VideoHeight;
			Log.Info ("MAIN", "Remeasured views. Got {0}x{1}", MyWidth, MyHeight);

			if (UseAnimatedGif) {
				// load intial bg image and put it behind video view
				LoadAnimatedBackground (MyWidth, MyHeight);
				this.ContentFrame.BringToFront ();

				this.TheVideoView.Visibility = ViewStates.Gone;
			}

			var h = BgTopLevelFrame.MeasuredHeight;
			var w = h * VideoWidth / VideoHeight;

			// Created once, on the first layout pass, from the top-level frame's size. Later
			// passes only update it when IsDirty is set.
			if (ViewScaler == null) {
				ViewScaler = new ViewScaler (
					w,
					h,
					G.MinZoomFactor,
					G.MinZoomFactor,
					G.MaxZoomFactor,
					BgTopLevelFrame.MeasuredWidth);
			}


			// After a rotation, this refreshes the dimensions, resets the scale to 1 and commits
			// it, and disposes the popups that HideMenusWithVideos closes.
			if (IsDirty) {
				ViewScaler.UpdateDimensions (w, h, BgTopLevelFrame.MeasuredWidth);
				IsDirty = false;

				UpdateScale (1, -1, -1, true);
				MenuHandler.HideMenusWithVideos ();
			}
		}

		AnimatedBgView AnimatedBgView { get; set; }

		public void LoadAnimatedBackground(int w, int h) {

			var bgFrame = this.BgFrame;

			// This runs on every layout pass while UseAnimatedGif is on, so it must not add a
			// second view.
			if (this.AnimatedBgView != null) {
				// it's already created
				return;
			}

			AnimatedBgView = new AnimatedBgView (this, Resource.Drawable.hq_animated, w, h);
			bgFrame.AddView (AnimatedBgView);
		}


		/// <summary>
		/// Hides and disposes every popup and disables menus and gestures before the chooser slides
		/// in.
		/// </summary>
		public void ShowLanguageChooser() {
			MenuHandler.HideAllMenus ();
			MenuHandler.IsEnabled = false;

			LanguageChooser.SlideIn();
			IsLanguageChooserShown = true;
		}

		public void OnLanguageChosen(string lang) {
			Log.Info ("LANGUAGE_MENU", "Language {0} chosen", lang);
			SetLanguage (lang);

			LanguageChooser.SlideOut ();
			MenuHandler.IsEnabled = true;

			// Resets the zoom to 1 and commits it, the same way a rotation does.
			UpdateScale (1, -1, -1, true);
		}

		public void SetLanguage(string lang) {
			// SetLabelText has to follow the language change, since it rereads the titles for the
			// current language.
			AppLanguage.CurrentLanguage = lang;
			MenuHandler.SetLabelText ();
		}

		protected override void OnPause () {
			base.OnPause ();
			TheVideoView.Pause ();
		}

		protected override void OnResume () {

			base.OnResume ();

			// Start can throw if the video view is not ready; the exception is logged at debug
			// level and otherwise ignored.
			try {
				TheVideoView.Start ();
			} catch (Exception e) {
				Log.Debug ("Error", "Video view not ready. Reason {0}", e);
			}
		}


		protected override void OnStart () {
			base.OnStart ();
		}


		#region Video Stuff

		public void LoadTheVideo() {
			
			// The video is packaged as an app resource and addressed by package name and
			// G.BgVideoFileId.
			this.TheVideoView.SetVideoURI (Uri.Parse ("android.resource://" + this.PackageName + "/" + G.BgVideoFileId));
			this.TheVideoView.SetBackgroundColor (Color.Transparent);

			this.TheVideoView.MediaPlayer.Prepared += this.OnPrepared;
			this.TheVideoView.MediaPlayer.Error += this.OnError;
		}

		private void OnError(object sender, MediaPlayer.ErrorEventArgs e) {
			Log.Warn ("VIDEO", "unable to play video. Reason: {0}. Extra: {1}.", e.What, e.Extra);
		}

		public void OnPrepared(object sender, EventArgs args) {

			var player = sender as MediaPlayer;
			// Looping is set on each preparation so that the background repeats; the frame's scale
			// and position are then reset.
			player.Looping = true;
			Log.Info ("VIDEO", "on video prepared: {0}x{1}, {2}",
			          player.VideoHeight, 
			          player.VideoWidth, 
			          player.Duration);
			this.ResetScaleAndPos();
		}

		#endregion

		public void DisableMenus() {
			this.MenuHandler.IsEnabled = false;
		}

		public void EnableMenus() {
			this.MenuHandler.IsEnabled = true;
		}
	}
}
