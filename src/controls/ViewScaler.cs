/*
 * Resizes a view and moves its margins to follow pinch and drag gestures, keeping an accumulated
 * Scale and the last persisted offset (LastX, LastY) between gestures. ApplyScale multiplies the
 * gesture factor by the stored Scale, clamps the result, writes the layout size, resizes direct
 * CenterRelativeLayout children and can shift the margins so the pinch focus stays in place.
 * UpdateScale must then be called with the same factor to fold it into Scale. ApplyMove offsets
 * the margins from the persisted position. Margins change only when the view's LayoutParameters
 * are MarginLayoutParams.
 */
using Android.Views;
using Android.Util;
using Java.Lang;

namespace com.dravavan.controls
{
	public class ViewScaler
	{
		/// <summary>
		/// Unscaled size; the clamped scale multiplies these to get the layout size.
		/// OriginalFullWidth serves only as the horizontal centre reference when margins are
		/// adjusted.
		/// </summary>
		protected float OriginalWidth;
		protected float OriginalHeight;
		protected float OriginalFullWidth;
		protected float InitialScale;
		public float Scale;
		protected float MinScale;
		protected float MaxScale;
		/// <summary>
		/// LastX holds the persisted left margin. LastY holds the negated bottom margin, so dy adds
		/// to it directly.
		/// </summary>
		protected float LastX;
		protected float LastY;

		public ViewScaler(float w, float h, float initialScale, float minScale, float maxScale, float fullWidth)
		{
			OriginalWidth = w;
			OriginalHeight = h;
			OriginalFullWidth = fullWidth;
			InitialScale = initialScale;
			Scale = InitialScale;
			MinScale = minScale;
			MaxScale = maxScale;
		}

		public void UpdateDimensions(int w, int h, float fullWidth)
		{
			OriginalWidth = w;
			OriginalHeight = h;
			OriginalFullWidth = fullWidth;
		}

		public void ApplyMove(View v, float dx, float dy, bool mustPersist = false)
		{
			var mlp = v.LayoutParameters as ViewGroup.MarginLayoutParams;
			if (mlp != null) {
				// For example, LastY 10 and dy 5 give a bottom margin of -15, and persisting
				// stores LastY as 15 again.
				mlp.BottomMargin = (int)-(LastY + dy);
				mlp.LeftMargin = (int)(LastX + dx);

				Log.Info("ViewScaler", "Adjusting left/bottom margin to {0}/{1}", mlp.LeftMargin, mlp.BottomMargin);

				// Unless the move is persisted, the next call starts again from the same
				// LastX/LastY, so dx and dy act as totals measured from that base rather than as
				// increments.
				if (mustPersist) {
					Log.Info("ViewScaler", "Persisting margins");
					LastX = mlp.LeftMargin;
					LastY = -mlp.BottomMargin;
				
				}
			}

			v.RequestLayout();
		}

		public void ResetPosition(View v)
		{
			LastX = 0;
			LastY = 0;
			ApplyMove(v, 0, 0, true);
		}

		float GetBottomMargin(View v)
		{
			var mlp = v.LayoutParameters as ViewGroup.MarginLayoutParams;
			if (mlp == null) {
				return 0;
			}
			return mlp.BottomMargin;
		}

		float GetLeftMargin(View v)
		{
			var mlp = v.LayoutParameters as ViewGroup.MarginLayoutParams;
			if (mlp == null) {
				return 0;
			}
			return mlp.LeftMargin;
		}

		void AdjustLeftMarginToScaleCenter(ViewGroup.MarginLayoutParams lp, float zoom, float cx, float cy)
		{
			// The previous offset is scaled by the ratio zoom/Scale, then shifted by the focus
			// point's distance from the full-width centre. Example: LastX 0, Scale 1, zoom 1.5,
			// full width 1000, cx 300 gives 0.5*200 = 100.
			var marginLeft = LastX * zoom / Scale +
			                      (zoom / Scale - 1) * ((OriginalFullWidth / 2) - (cx));
			lp.LeftMargin = (int)marginLeft;
			Log.Info("ViewScaler", "Adjusting left margin to {0}", lp.LeftMargin);
		}

		void AdjustBottomMarginToScaleCenter(ViewGroup.MarginLayoutParams lp, float zoom, float cx, float cy)
		{
			// Example: height 400, cy 100, Scale 1, zoom 2, LastY 0 gives 1*300 + 0 = 300, stored
			// as bottom margin -300.
			var marginBottom = (zoom / Scale - 1) * (OriginalHeight - cy) + zoom / Scale * LastY;
			lp.BottomMargin = -(int)marginBottom;
			Log.Info("ViewScaler", "Adjusting bottom margin to {0}", lp.BottomMargin);
		}

		void AdjustPositionToScaleCenter(View v, float zoom, float cx, float cy)
		{
			var mlp = v.LayoutParameters as ViewGroup.MarginLayoutParams;


			if (mlp != null) {
				// These overwrite the margins without updating LastX/LastY; UpdateBottomMargin
				// reads them back afterwards.
				AdjustBottomMarginToScaleCenter(mlp, zoom, cx, cy);
				AdjustLeftMarginToScaleCenter(mlp, zoom, cx, cy);
			}

		}

		public void ApplyScale(View v, float scale, float cx = -1, float cy = -1, bool forceUpdate = false, bool addWidthPadding = false, bool applyMove = false)
		{
			// Scale itself is not changed here. For example, a stored Scale of 1.5, a gesture
			// factor of 2 and a MaxScale of 2.2 give 3, which is clamped to 2.2.
			var scaledScale = Clamp(scale * Scale);
			float tmpHeight = scaledScale * OriginalHeight;
			float tmpWidth = scaledScale * OriginalWidth;
			int h = (int)(tmpHeight);
			// Padding adds half the scaled width, so 200 becomes 300.
			int w = (int)(tmpWidth + (addWidthPadding ? tmpWidth / 2 : 0));

			// When the size is unchanged, children and margins are skipped unless forceUpdate is
			// set.
			if (!UpdateViewDimensions(v, w, h) && !forceUpdate)
				return;

			UpdateSubviews(v, w, h);

			if (applyMove)
				AdjustPositionToScaleCenter(v, scaledScale, cx, cy);
			v.RequestLayout();
		}

		void UpdateSubviews(View view, int w, int h)
		{
			var vg = view as ViewGroup;
			if (vg == null) {
				return;
			}
			for (int i = 0; i < vg.ChildCount; i++) {
				var v = vg.GetChildAt(i);
				// Only direct children that are CenterRelativeLayout get the new size; other
				// children are left untouched.
				if ((v as CenterRelativeLayout) != null) {
					UpdateSubview(v as CenterRelativeLayout, w, h, -1, -1, -1);
				}

			}

		}

		bool UpdateViewDimensions(View v, int w, int h)
		{
			var lp = v.LayoutParameters;

			// The boolean lets ApplyScale skip redundant work when the size has not changed.
			if (lp.Height == h && lp.Width == w) {
				return false;
			}
			lp.Height = h;
			lp.Width = w;
			return true;
		}

		void UpdateSubview(CenterRelativeLayout l, int w, int h,
		                   float scale = -1, float cx = -1, float cy = -1)
		{
			Android.Util.Log.Info("CENTER_RELATIVE_LAYOUT", "Updating dimensions of subview {0}", l.GetType().Name);
			UpdateViewDimensions(l, w, h);
			l.UpdatePositionsOfChildren(w, h);

		}

		float Clamp(float v)
		{
			return Clamp(v, MinScale, MaxScale);
		}

		/// <summary>
		/// If min is greater than max, min wins.
		/// </summary>
		float Clamp(float v, float min, float max)
		{
			if (min > v) {
				return min;
			}
			if (max < v) {
				return max;
			}
			return v;
		}

		public void UpdateScale(float scale)
		{
			// Call this after ApplyScale with the same factor. Otherwise the next ApplyScale
			// multiplies by a stale Scale.
			Scale = Clamp(scale * Scale);
		}
		#region Edge cases

		public void UpdateBottomMargin(View v)
		{
			// Reads the current margins back using the same negated-bottom convention as
			// ApplyMove.
			LastY = -GetBottomMargin(v);
			LastX = GetLeftMargin(v);
		}
		public void ResetScale(View v)
		{
			// Any ordinary Scale times 0.001 falls below MinScale, so the clamp snaps it there;
			// for example, Scale 2 gives 0.002, which is raised to a MinScale of 1.0.
			const float tmpScale = 0.001f;
			ApplyScale(v, tmpScale);
			UpdateScale(tmpScale);
		}

		#endregion
	}
}
