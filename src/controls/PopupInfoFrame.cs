/*
 * A text popup with a title, a formatted body and an optional footnote. It is inflated from a
 * layout and placed to the right of a PopupVideoFrame's popup. Its data arrives through
 * PopupInfoFrameLayoutParams, because Init runs from the base constructor before VideoFrame is
 * assigned. SlideIn and SlideOut move it horizontally over 300 ms. SlideOut reports the end of its
 * animation through a callback, which PopupVideoFrame uses to make the popup invisible.
 */
using System;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Java.Lang;

namespace com.dravavan.controls
{
    /// <summary>
    /// Holds the constructor arguments so that Init can read them before the constructor body runs.
    /// </summary>
    public class PopupInfoFrameLayoutParams : CenterRelativeLayoutParams
    {
        public PopupVideoFrame VideoFrame { get; set; }

        public string Title { get; set; }

        public ICharSequence TextFormatted { get; set; }

        public int FootNoteResourceId { get; set; }
    }

    public class PopupInfoFrame: CenterRelativeLayout
    {
        public PopupVideoFrame VideoFrame { get; set; }

        public LinearLayout PopupView { get; set; }

        /// <summary>
        /// All three text properties search PopupView, so they can only be used once LoadPopupView
        /// has run in Init.
        /// </summary>
        public TextView TitleView
        {
            get { return this.PopupView.FindViewById<TextView>(Resource.Id.popupInfoTitle); }
        }

        public TextView BodyView
        {
            get { return this.PopupView.FindViewById<TextView>(Resource.Id.popupInfoBody); }
        }

        public TextView FootNoteView
        {
            get { return PopupView.FindViewById<TextView>(Resource.Id.popupInfoFootNote); }
        }

        public PopupInfoFrame(Context context,
            PopupVideoFrame videoFrame,
            string title,
            ICharSequence text,
            int footnoteResId,
            int width,
            int height,
            bool isDip = false) : base(
            context,
            width,
            height,
            isDip,
            new PopupInfoFrameLayoutParams()
                {
                    VideoFrame = videoFrame,
                    Title = title,
                    TextFormatted = text,
                    FootNoteResourceId = footnoteResId
                }
            )
        {
            // This assignment runs after Init, which is why Init reads the video frame from its
            // arguments.
            VideoFrame = videoFrame;
        }

        public void SetFootNoteText(int rid)
        {
            FootNoteView.SetText(rid);
        }

        protected override void Init(Context context, CenterRelativeLayoutParams inArgs)
        {
            base.Init(context, inArgs);
            var args = inArgs as PopupInfoFrameLayoutParams;
            // PopupView has to be loaded before the text properties are touched, because they look
            // up their views inside it.
            PopupView = LoadPopupView();
            TitleView.Text = args.Title;
            TitleView.SetAppFontBold();
            BodyView.TextFormatted = args.TextFormatted;
            BodyView.SetAppFontLight();
            // A resource id of 0 or less means there is no footnote. Gone hides it without leaving
            // space for it.
            if (args.FootNoteResourceId > 0)
            {
                FootNoteView.Visibility = ViewStates.Visible;
                FootNoteView.SetAppFontLight();
                FootNoteView.SetText(args.FootNoteResourceId);
            }
            else
            {
                FootNoteView.Visibility = ViewStates.Gone;
            }
            // With ignoreRules, the prepare callback alone positions the popup. It fills the
            // parent's width, minus a left margin past the video popup's width and a right margin.
            // Width is the laid-out width, so it is 0 before the video popup has been laid out.
            // IsRemeasuring is still true here, so UpdatePositionsOfChildren would replace these
            // margins and the width with the values from Remeasure.
            this.AddConfiguredView(
                PopupView,
                G.VideoFrameWidthFactor/2,
                G.VideoFrameHeightFactor,
                0,
                G.AbsVideoFrameYFactor,
                0,
                0,
                (v, lp) =>
                    {
                        lp.Width = Android.Widget.RelativeLayout.LayoutParams.MatchParent; 
                        lp.LeftMargin = G.VideoFrameMargin + args.VideoFrame.PopupView.Width;
                        lp.RightMargin = G.VideoFrameMargin;
                        lp.AddRule(LayoutRules.AlignParentBottom);
                    },
                true
                );
        }

        private LinearLayout LoadPopupView()
        {
            // The view is inflated against this layout but not attached, so AddConfiguredView can
            // add it with its own parameters.
            var view = ParentActivity.LayoutInflater.Inflate(Resource.Layout.popup_info, this, false);
            return view as LinearLayout;
        }

        public void SlideIn()
        {
            // Clearing any running slide makes the new slide start at once instead of queuing
            // behind it.
            ClearAnimation();
            StartAnimation(GetSlideInAnimation(Context));
        }

        public void SlideOut(Action<PopupInfoFrame> callback)
        {
            ClearAnimation();
            var slide = GetSlideOutAnimation(Context);
            slide.AnimationEnd += (sender, args) => callback(this);
            StartAnimation(slide);
        }

        public bool IsAnimating()
        {
            // Animation holds the last animation started on this view. The popup counts as
            // animating only while that animation exists and has not ended.
            return Animation != null && !Animation.HasEnded;
        }

        /// <summary>
        /// Moves the popup from an x offset of minus half of
        /// G.UncorrectZoom(G.VideoFrameWidthFactor), taken of the parent's width, to its own place.
        /// The move takes 300 ms with deceleration.
        /// </summary>
        public static Animation GetSlideInAnimation(Context context)
        {
            const int duration = 300;
            var show = new AnimationSet(true);
            var trans = new TranslateAnimation(
                Dimension.RelativeToParent,
                -G.UncorrectZoom(G.VideoFrameWidthFactor)/2,
                Dimension.RelativeToSelf,
                0f,
                Dimension.RelativeToSelf,
                0f,
                Dimension.RelativeToSelf,
                0f
                )
                {
                    Duration = duration
                };
            show.AddAnimation(trans);
            show.Duration = duration;
            show.SetInterpolator(context, Android.Resource.Animation.DecelerateInterpolator);
            return show;
        }

        /// <summary>
        /// The reverse of the slide-in, from the popup's own place out to the same offset.
        /// Fill-after is not set, so the view snaps back when the animation ends, and the caller's
        /// callback hides it.
        /// </summary>
        public static Animation GetSlideOutAnimation(Context context)
        {
            const int duration = 300;
            var show = new AnimationSet(true);
            var trans = new TranslateAnimation(
                Dimension.RelativeToSelf,
                0,
                Dimension.RelativeToParent,
                -G.UncorrectZoom(G.VideoFrameWidthFactor)/2,
                Dimension.RelativeToSelf,
                0f,
                Dimension.RelativeToSelf,
                0f
                )
                {
                    Duration = duration
                };
            show.AddAnimation(trans);
            show.Duration = duration;
            show.SetInterpolator(context, Android.Resource.Animation.DecelerateInterpolator);
            return show;
        }

    }
}
