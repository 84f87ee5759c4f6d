/*
 * A full-screen RelativeLayout that places its children relative to an invisible anchor at its
 * center, with sizes and offsets given as fractions of the layout height. The constructor stores
 * the design size and runs Init, which adds the anchor, then calls LoadMetrics and AddControls.
 * Subclasses override these to build their content. Because Init runs inside this base
 * constructor, subclass constructor bodies run afterwards. So subclasses pass their data in a
 * CenterRelativeLayoutParams argument rather than in fields. AddConfiguredView records one sizing
 * function per child, and UpdatePositionsOfChildren replays these functions for a new size.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Util;

namespace com.dravavan.controls
{
    public class CenterRelativeLayout : RelativeLayout
    {
        /// <summary>
        /// Backing field for the virtual IsEnabled property. It starts out true.
        /// </summary>
        private bool _isEnabled = true;

        public virtual bool IsEnabled
        {
            get { return this._isEnabled; }
            set { this._isEnabled = value; }
        }

        public bool IsDip { get; set; }

        public int DesignHeight { get; set; }

        public int DesignWidth { get; set; }

        public float PixelDensity { get; set; }

        public View CenterView { get; set; }

        /// <summary>
        /// When false, UpdatePositionsOfChildren does nothing, so the layout parameters each child
        /// got when it was added stay in place.
        /// </summary>
        protected bool IsRemeasuring = true;

        public MainActivity ParentActivity
        {
            get { return this.Context as MainActivity; }
        }

        public ViewGroup ParentView
        {
            get { return this.Parent as ViewGroup; }
        }

        /// <summary>
        /// Maps each child added through AddConfiguredView to a function that rebuilds its layout
        /// parameters from a width and height. Each view can be added only once, because
        /// Dictionary.Add throws on a duplicate key.
        /// </summary>
        protected Dictionary<View, Func<int, int, RelativeLayout.LayoutParams>> RemeasureActions =
            new Dictionary<View, Func<int, int, LayoutParams>>();

        public CenterRelativeLayout(Context context, int width, int height, bool isDip = false, CenterRelativeLayoutParams args = null) : base(context)
        {
            this.PixelDensity = context.Resources.DisplayMetrics.Density;
            // The design size is passed through ToDip unless the caller says it is already in dip.
            this.DesignHeight = isDip ? height : height.ToDip();
            this.DesignWidth = isDip ? width : width.ToDip();
            this.IsDip = isDip;
            // Fills the parent in both directions.
            this.LayoutParameters = new LayoutParams(new ViewGroup.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent));
            // Init is virtual and runs here, before any subclass constructor body.
            Init(context, args);
        }

        protected virtual void LoadMetrics()
        {
        }

        protected virtual void AddControls(Context context, CenterRelativeLayoutParams args)
        {
        }

        /// <summary>
        /// Returns v as a fraction of max. For example, RatioForValue(200, 400) gives 2. Float
        /// division by zero does not throw, so a max of 0 gives infinity or NaN.
        /// </summary>
        public static float RatioForValue(int max, int v)
        {
            return (float) v/(float) max;
        }

        /// <summary>
        /// Adds a zero-size view centered in the parent with the id centerImage. AddConfiguredView
        /// uses it as the anchor for its LeftOf and RightOf rules.
        /// </summary>
        private void AddCenterView(Context context)
        {
            var layoutParams = new LayoutParams(0, 0)
                {
                    AlignWithParent = true
                };
            layoutParams.AddRule(LayoutRules.CenterInParent);
            CenterView = new View(context){ LayoutParameters = layoutParams, Id = Resource.Id.centerImage};
            AddView(CenterView);
        }

        protected virtual void Init(Context context, CenterRelativeLayoutParams args)
        {
            // The anchor must exist before AddControls, because subclass controls are positioned
            // against it.
            AddCenterView(context);
            this.LoadMetrics();
            this.AddControls(context, args);
        }

        /// <summary>
        /// Hide(true) also detaches the layout from its parent, so a disposed layout has to be
        /// added again to be shown.
        /// </summary>
        public virtual void Hide(bool isDisposing = false)
        {
            Visibility = ViewStates.Invisible;
            if (isDisposing && ParentView != null)
            {
                ParentView.RemoveView(this);
            }
        }

        public void Show()
        {
            Visibility = ViewStates.Visible;
        }

        public bool IsVisible()
        {
            return Visibility == ViewStates.Visible;
        }

        /// <summary>
        /// Without an override, FadeIn shows the view at once, with no animation.
        /// </summary>
        public virtual void FadeIn()
        {
           Show();
        }

        /// <summary>
        /// Every size and offset is scaled by fullH, and fullW is not used. A positive absW or absH
        /// replaces the fraction with a fixed value passed through ToDip. A negative
        /// fractionFromCenterX becomes a right margin, and a positive one becomes a left margin.
        /// For example, with fullH 1000, fractionW 0.5, fractionH 0.25, fractionFromCenterX -0.25
        /// and fractionY 0.5, the result is 500x250 with a bottom margin of 500, a right margin of
        /// 250 and a left margin of 0.
        /// </summary>
        protected RelativeLayout.LayoutParams Remeasure<T>(int fullW, int fullH, T view, float fractionW, float fractionH, float fractionFromCenterX, float fractionY, int absW = 0, int absH = 0) where T:View
        {
            var isLeft = fractionFromCenterX < 0;
            var h = absH > 0 ? absH.ToDip() : (int) (fullH*fractionH);
            var w = absW > 0 ? absW.ToDip() : (int) (fullH*fractionW);
            var bottomMargin = (int) (fullH*(1f - fractionY));
            var areaW = (int) (fullH*fractionFromCenterX);
            var rightMargin = isLeft ? -areaW : 0;
            var leftMargin = !isLeft ? areaW : 0;
            return new LayoutParams(w, h) { BottomMargin = bottomMargin, RightMargin = rightMargin, LeftMargin = leftMargin, AlignWithParent = true };
        }

        internal void UpdatePositionsOfChildren(int w, int h)
        {
            // The values are copied into each child's existing parameters rather than replacing
            // them, so the rules added earlier survive. Margins or sizes set by a prepare callback
            // are overwritten with the values from Remeasure.
            if (!IsRemeasuring)
            {
                return;
            }
            Log.Info("CENTER_RELATIVE_LAYOUT", "UpdatePositionsOfChildren {0}x{1}", w, h);
            for (var i = 0; i < ChildCount; i++)
            {
                var cView = GetChildAt(i);
                // Only direct children that were registered are updated. A view that
                // AddConfiguredView added to another parent is not one of this layout's children,
                // so it is skipped.
                if (RemeasureActions.ContainsKey(cView))
                {
                    var lp = cView.LayoutParameters as LayoutParams;
                    var nLp = RemeasureActions[cView].Invoke(w, h);
                    lp.BottomMargin = nLp.BottomMargin;
                    lp.RightMargin = nLp.RightMargin;
                    lp.LeftMargin = nLp.LeftMargin;
                    lp.Height = nLp.Height;
                    lp.Width = nLp.Width;
                }
            }
        }

        protected T AddConfiguredView<T>(T view, float fractionW, float fractionH, float fractionFromCenterX, float fractionY, int absW = 0, int absH = 0, Action<T, RelativeLayout.LayoutParams> prepare = null, bool ignoreRules = false, ViewGroup parent = null) where T:View
        {
            var isLeft = fractionFromCenterX < 0;
            // The function captures the original fractions, so later remeasuring uses the same
            // layout arguments with new dimensions.
            RemeasureActions.Add(view, (w, h) => this.Remeasure(w, h, view, fractionW, fractionH, fractionFromCenterX, fractionY, absW, absH));
            var layoutParams = RemeasureActions[view].Invoke(DesignWidth, DesignHeight);
            // By default the child is centered, placed left or right of the anchor according to
            // the sign of its offset, and aligned to the bottom. With ignoreRules, the prepare
            // callback supplies any rules instead.
            if (!ignoreRules)
            {
                layoutParams.AddRule(LayoutRules.CenterHorizontal);
                layoutParams.AddRule(isLeft ? LayoutRules.LeftOf : LayoutRules.RightOf, Resource.Id.centerImage);
                layoutParams.AddRule(LayoutRules.AlignParentBottom);
            }
            view.LayoutParameters = layoutParams;
            // The prepare callback runs after the computed parameters are assigned, so it can
            // override them before the view is added.
            if (prepare != null)
            {
                prepare(view, layoutParams);
            }
            if (parent != null)
            {
                parent.AddView(view, layoutParams);
            }
            else
            {
                AddView(view, layoutParams);    
            }
            
            return view;
        }

        public static Animation GetAppearAnimation(Context context, int delay = 0)
        {
            return GetAnimationByResource(context, Resource.Animation.fadein, delay);
        }

        /// <summary>
        /// The delay becomes the animation's start offset, in milliseconds.
        /// </summary>
        public static Animation GetAnimationByResource(Context context, int resId, int delay = 0)
        {
            var animation = AnimationUtils.LoadAnimation(context, resId);
            animation.StartOffset = delay;
            return animation;
        }
    }
}
