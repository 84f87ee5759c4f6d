/*
 * A popup that plays a raw video resource in a TextureView, with a title, a seek bar, and close,
 * restart and info controls. The base constructor runs Init, which inflates and places the popup
 * and wires its handlers. The constructor body then calls PrepareVideo, which sets the video URI
 * and records the duration once the player is prepared. FadeIn shows the frame, disables the
 * activity's menus and starts playback. Hide(true) stops progress tracking, detaches the video,
 * removes the info popup and enables the menus again. TrackProgress polls every 50 ms while
 * IsActive is set. It uses Duration to turn the playback position into a 0 to 100 seek bar value,
 * and IsSeeking to seek to the bar's value while the user drags it.
 */
using System;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Android.Media;
using Android.Net;
using Android.Graphics;
using Android.Util;
using com.dravavan.menu;
using Java.Lang;
using Android.Runtime;

namespace com.dravavan.controls
{
    public class PopupVideoFrameLayoutParams : CenterRelativeLayoutParams
    {
        public int VideoResourceId { get; set; }
    }
    
        public class PopupVideoFrame : CenterRelativeLayout
        {
            /// <summary>
            /// A static lock shared by every instance. It guards the lazy creation of the video
            /// view and the creation and removal of the info popup.
            /// </summary>
            private static readonly object _mutex = new object();
            private MyVideoView _video;

            public LinearLayout PopupView { get; set; }

            public PopupInfoFrame InfoPopup { get; set; }
            
            /// <summary>
            /// Double-checked lazy creation. MyVideoView wraps the TextureView from the inflated
            /// popup, so the first access has to come after Init has loaded PopupView.
            /// </summary>
            internal MyVideoView VideoView
            {
                get
                {
                    if (_video == null)
                    {
                        lock (_mutex)
                        {
                            if (_video == null)
                            {
                                _video = new MyVideoView(Context, TextureView);
                            }
                        }
                    }
                    return _video;
                }
            }
            
            internal TextureView TextureView
            {
                get { return this.PopupView.FindViewById<TextureView>(Resource.Id.popupVideo); }
            }

            ImageView InfoView
            {
                get { return this.PopupView.FindViewById<ImageView>(Resource.Id.popupVideoInfo); }
            }

            TextView TitleView
            {
                get { return PopupView.FindViewById<TextView>(Resource.Id.popupVideoTitle); }
            }

            SeekBar ProgressBar
            {
                get { return PopupView.FindViewById<SeekBar>(Resource.Id.popupVideoProgress); }
            }

            ImageView RestartButton
            {
                get { return PopupView.FindViewById<ImageView>(Resource.Id.popupVideoRestart); }
            }

            /// <summary>
            /// The info popup is added to the activity's top-level frame, not to this layout.
            /// </summary>
            protected FrameLayout TargetParentLayout
            {
                get { return this.ParentActivity.BgTopLevelFrame; }
            }

            private int VideoResourceId { get; set; }

            public PopupVideoFrame(
                Context context,
                int vidResId,
                int width,
                int height,
                bool isDip = false
                ) : base(
                context,
                width,
                height,
                isDip,
                new PopupVideoFrameLayoutParams
                    {
                        VideoResourceId = vidResId
                    }
                )
            {
                // This runs after Init, so Init takes the resource id from its arguments instead.
                VideoResourceId = vidResId;
                // This has to follow Init, because creating the VideoView needs the inflated
                // TextureView.
                this.PrepareVideo();
            }

            protected override void Init(Context context, CenterRelativeLayoutParams inArgs)
            {
                base.Init(context, inArgs);
                // Turning off remeasuring keeps the left margin and rule set in the prepare
                // callback below.
                this.IsRemeasuring = false;
                var args = inArgs as PopupVideoFrameLayoutParams;
                PopupView = this.LoadPopupView();
                TextureView.Touch += (sender, eventArgs) =>
                {
                    // Only the Down event toggles playback, so one tap pauses or resumes once
                    // instead of again on every move and up event.
                    if (eventArgs.Event.Action == MotionEventActions.Down)
                    {
                        OnVideoClick(sender, eventArgs);
                    }
                };
                TitleView.Text = StringResolver.TitleForVideo(context, args.VideoResourceId);
                TitleView.SetAppFontBold();
                this.AddConfiguredView(
                    PopupView,
                    G.VideoFrameWidthFactor,
                    G.VideoFrameHeightFactor,
                    0,
                    G.AbsVideoFrameYFactor,
                    0,
                    0,
                    (v, lp) =>
                        {
                            lp.LeftMargin = G.VideoFrameMargin;
                            lp.AddRule(LayoutRules.AlignParentBottom);
                        },
                    true
                    );
                var closeBtn = this.PopupView.FindViewById<ImageView>(Resource.Id.popupVideoClose);
                closeBtn.Click += OnClose;
                this.ProgressBar.StartTrackingTouch += OnManualProgressChangeStart;
                this.ProgressBar.StopTrackingTouch += OnManualProgressChangeEnd;
                this.ProgressBar.ProgressChanged += OnProgressChanged;
                this.InfoView.Click += OnInfoClick;
                this.RestartButton.Click += OnRestartClick;
            }

            private void OnRestartClick(object sender, System.EventArgs e)
            {
                // The player returns to the start, and PlayTheVideo resets the bar and restarts
                // tracking.
                VideoView.MediaPlayer.SeekTo(0);
                PlayTheVideo();
            }

            private void OnInfoClick(object sender, System.EventArgs e)
            {
                ToggleInfoPopup();
            }

            private void ToggleInfoPopup()
            {
                // A visible popup slides out unless a slide is already running, in which case the
                // tap is ignored. The slide-out ends with the popup Invisible but still attached,
                // so the next show reuses it.
                if (InfoPopup != null && InfoPopup.Visibility == ViewStates.Visible)
                {
                    if (!InfoPopup.IsAnimating())
                    {
                        BringToFront();
                        InfoPopup.SlideOut(p => InfoPopup.Visibility = ViewStates.Invisible);
                    }
                }
                else
                {
                    ShowInfoPopup();
                }
            }

            /// <summary>
            /// Hide(true) detaches the popup from its parent. Clearing the reference makes the next
            /// show build a new one.
            /// </summary>
            private void HideInfoPopup()
            {
                lock (_mutex)
                {
                    if (InfoPopup == null)
                    {
                        return;
                    }
                    InfoPopup.Hide(true);
                    InfoPopup = null;
                }
            }

            private void ShowInfoPopup()
            {
                // The strings are looked up outside the lock, which is held only while the popup
                // is created or reused.
                var title = StringResolver.InfoTitleForVideo(ParentActivity, VideoResourceId);
                var body = StringResolver.InfoTextFormattedForVideo(ParentActivity, VideoResourceId);
                var footnoteResId = StringResolver.InfoFootNoteForVideo(ParentActivity, VideoResourceId);
                lock (_mutex)
                {
                    if (InfoPopup == null)
                    {
                        // The popup gets this frame and the same design size, so it can position
                        // itself after this frame's popup.
                        InfoPopup = new PopupInfoFrame(ParentActivity, this, title, body, footnoteResId, DesignWidth, DesignHeight, IsDip);
                        this.TargetParentLayout.AddView(InfoPopup);
                    }
                    else
                    {
                        InfoPopup.Visibility = ViewStates.Visible;
                    }
                }
                BringToFront();
                InfoPopup.SlideIn();
            }

            /// <summary>
            /// True from the start of a seek bar drag until its end. While it is set, TrackProgress
            /// follows the bar instead of the player.
            /// </summary>
            public bool IsSeeking = false;

            private void OnProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
            {
            }

            /// <summary>
            /// Playback pauses during a drag, while TrackProgress keeps seeking to the thumb's
            /// position.
            /// </summary>
            private void OnManualProgressChangeStart(object sender, SeekBar.StartTrackingTouchEventArgs e)
            {
                IsSeeking = true;
                PauseVideo();
            }

            private void OnManualProgressChangeEnd(object sender, SeekBar.StopTrackingTouchEventArgs e)
            {
                // Progress is a percentage, e.g. 40% of a 60000 ms video gives 24000 ms; until
                // OnPrepared sets Duration it is int.MaxValue, so the product is taken as a long.
                var position = (int) ((long) e.SeekBar.Progress * this.Duration / 100);
                VideoView.MediaPlayer.SeekTo(position);
                // ResumeVideo calls TrackProgress while IsSeeking is still true, so that first
                // call seeks to the same position again. Normal tracking takes over on the next
                // tick.
                ResumeVideo();
                IsSeeking = false;
            }

            private void OnVideoClick(object sender, System.EventArgs e)
            {
                ToggleVideo();
            }

            public override void FadeIn()
            {
                base.FadeIn();
                // The menus stay disabled until Hide(true) enables them again.
                ParentActivity.DisableMenus();
                PlayTheVideo();
            }

            public override void Hide(bool isDisposing = false)
            {
                if (isDisposing)
                {
                    // Clearing IsActive stops the TrackProgress chain at its next tick.
                    this.IsActive = false;
                    if (VideoView != null && VideoView.Parent is ViewGroup)
                    {
                        (VideoView.Parent as ViewGroup).RemoveView(VideoView);
                    }
                    HideInfoPopup();
                    ParentActivity.EnableMenus();
                }
                base.Hide(isDisposing);
            }


            public void OnClose(object sender, System.EventArgs args)
            {
                this.Hide(true);
            }

            private LinearLayout LoadPopupView()
            {
                var view = ParentActivity.LayoutInflater.Inflate(Resource.Layout.popup_video, this, false);
                return view as LinearLayout;
            }

            public void PrepareVideo()
            {
                var vidView = this.VideoView;
                // An android.resource URI built from the package name and the resource id refers
                // to the raw video resource.
                var vidUri = Android.Net.Uri.Parse("android.resource://" + Context.PackageName
                                       + "/" + VideoResourceId);
                vidView.SetVideoURI(vidUri);
                // Prepared is where the real duration replaces the int.MaxValue placeholder.
                vidView.MediaPlayer.Prepared += OnPrepared;
            }

            public void PlayTheVideo()
            {
                if (VideoView != null)
                {
                    // The bar is set to 0 because playback starts from the current player position
                    // after a restart or first play.
                    ProgressBar.Progress = 0;
                    VideoView.Start();
                    TrackProgress();
                }
            }

            public void PauseVideo()
            {
                VideoView.Pause();
            }

            public void ResumeVideo()
            {
                VideoView.Start();
                TrackProgress();
            }

            public bool IsPlaying()
            {
                return VideoView.MediaPlayer.IsPlaying;
            }

            public void ToggleVideo()
            {
                if (IsPlaying())
                {
                    PauseVideo();
                }
                else
                {
                    ResumeVideo();
                }
            }

            public void OnPrepared(object sender, System.EventArgs args)
            {
                var player = sender as MediaPlayer;
                Log.Info("POPUPVIDEOFRAME", "on video prepared: {0}x{1}, {2}", player.VideoHeight, player.VideoWidth, player.Duration);
                // With looping off, the position stops at the end, so progress reaches 100 and
                // tracking stops.
                player.Looping = false;
                Duration = player.Duration;
            }

            /// <summary>
            /// The next poll is posted 50 ms later on the view's message queue.
            /// </summary>
            private void RescheduleTrack()
            {
                PostDelayed(TrackProgress, 50);
            }

            /// <summary>
            /// The placeholder keeps the division in TrackProgress from dividing by zero before the
            /// player is prepared. Any earlier position then gives a progress of 0.
            /// </summary>
            private int Duration = int.MaxValue;
            public bool IsActive = true;

            public void TrackProgress()
            {
                if (!IsActive)
                {
                    return;
                }
                if (IsSeeking)
                {
                    // While the user drags, the player follows the thumb. For example, 40% of a
                    // 60000 ms video seeks to 24000 ms.
                    var position = (int) ((long) ProgressBar.Progress * this.Duration / 100);
                    VideoView.MediaPlayer.SeekTo(position);
                    RescheduleTrack();
                    return;
                }
                // For example, position 15000 of 60000 gives 25. The value is capped at 100, and
                // the bar is only updated when the value changes.
                var progress = VideoView.MediaPlayer.CurrentPosition * 100 / this.Duration;
                progress = progress > 100 ? 100 : progress;
                if (progress != ProgressBar.Progress)
                {
                    Post(() => ProgressBar.Progress = progress);
                }
                // Polling ends once progress reaches 100, or earlier when IsActive is cleared.
                if (progress < 100)
                {
                    RescheduleTrack();
                }
            }
        }
    }
