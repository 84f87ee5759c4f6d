/*
 * Adapts the callbacks of Android's ScaleGestureDetector into three .NET events that carry the
 * focus point and a factor relative to the finger span at gesture start. OnScaleBegin records that
 * span and resets the factor to 1. OnScale and OnScaleEnd divide the current span by it, so
 * factors are cumulative over one gesture rather than per frame. OnScaleEnd raises Scale once
 * more, then raises ScaleEnd with the same final factor. The owner must forward touch events to
 * Detector for anything to fire.
 */
using System;
using Android.Views;
using Java.Lang;
using Android.Graphics;

namespace com.dravavan.controls
{
	public class PanGestureEventArgs : EventArgs
	{
		public float StartX { get; set; }
		public float StartY { get; set; }
		public float X { get; set; }
		public float Y { get; set; }
		public float DeltaX { get; set; }
		public float DeltaY { get; set; }

		/// <summary>
		/// The parameter order is delta, then current position, then start position, which differs
		/// from the property order.
		/// </summary>
		public PanGestureEventArgs(float dx, float dy,
		                           float x, float y,
		                           float sx, float sy)
		{
			DeltaX = dx;
			DeltaY = dy;
			X = x;
			Y = y;
			StartX = sx;
			StartY = sy;
		}
	}



	public class ZoomGestureEventArgs : EventArgs
	{
		/// <summary>
		/// This is the ratio of the current span to the span at gesture start, so 1 means no
		/// change.
		/// </summary>
		public float CurrentFactor { get; set; }
		public float FocusX { get; set; }
		public float FocusY { get; set; }

		public ZoomGestureEventArgs(float factor)
		{
			CurrentFactor = factor;
		}
	}

	public class ZoomGestureDetector
		: Java.Lang.Object, ScaleGestureDetector.IOnScaleGestureListener
	{
		public MainActivity ParentActivity { get; set; }

		public ScaleGestureDetector Detector { get; set; }

		float currentScale = 1;
		/// <summary>
		/// Set only in OnScaleBegin; until then it is 0.
		/// </summary>
		float initialSpan;

		public event EventHandler<ZoomGestureEventArgs> Scale;

		public event EventHandler<ZoomGestureEventArgs> ScaleEnd;

		public event EventHandler<ZoomGestureEventArgs> ScaleStart;

		public ZoomGestureDetector(MainActivity context, View view)
		{
			ParentActivity = context;
			Detector = new ScaleGestureDetector(context, this);
		}

		public bool OnScale(ScaleGestureDetector detector)
		{
			// Example: a starting span of 200 and a current span of 300 give 1.5.
			currentScale = detector.CurrentSpan / initialSpan;

			if (Scale != null)
			{
				Scale(this, new ZoomGestureEventArgs(currentScale)
				{
					FocusX = detector.FocusX,
					FocusY = detector.FocusY
				});

			}
			return true;
		}

		public bool OnScaleBegin(ScaleGestureDetector detector)
		{


			initialSpan = detector.CurrentSpan;
			currentScale = 1;

			if (ScaleStart != null)
			{
				ScaleStart(this, new ZoomGestureEventArgs(currentScale)
				{
					FocusX = detector.FocusX,
					FocusY = detector.FocusY
				});
			}
			// Returning true tells the detector to go on delivering OnScale for this gesture.
			return true;
		}

		public void OnScaleEnd(ScaleGestureDetector detector)
		{
			currentScale = detector.CurrentSpan / initialSpan;

			if (Scale != null)
			{
				// Raising Scale before ScaleEnd lets listeners apply the final factor before they
				// finish the gesture.
				Scale(this, new ZoomGestureEventArgs(currentScale)
				{
					FocusX = detector.FocusX,
					FocusY = detector.FocusY
				});
			}
			if (ScaleEnd != null)
			{
				ScaleEnd(this, new ZoomGestureEventArgs(currentScale)
				{
					FocusX = detector.FocusX,
					FocusY = detector.FocusY
				});
			}
		}
	}
}
