/*
 * Turns single-pointer touch events into pan gestures. A Down records the start point; once a Move
 * passes MinDistance on either axis, Start fires, followed by Move events carrying the change
 * since the previous event; an Up then raises End if a pan was in progress. The fields carry state
 * between calls, so every touch event must reach OnTouchEvent in order.
 */
using System;
using Android.Views;

namespace com.dravavan.controls
{
    public class PanGestureDetector
    {
        public event EventHandler<PanGestureEventArgs> Start;
        public event EventHandler<PanGestureEventArgs> Move;
        public event EventHandler<PanGestureEventArgs> End;

        public MainActivity ParentActivity { get; set; }

        /// <summary>
        /// Compared against distances between GetX/GetY values. The test is strict, so moving
        /// exactly MinDistance does not start a pan.
        /// </summary>
        public float MinDistance;
        bool IsDragging;

        float lastX, lastY;
        float startX, startY;
        /// <summary>
        /// Move and Up events are only acted on when they come from the pointer recorded at Down.
        /// </summary>
        int lastPointerId;

        public PanGestureDetector(MainActivity parent, float minDist)
        {
            ParentActivity = parent;
            MinDistance = minDist;
        }

        public void OnTouchEvent(MotionEvent e)
        {
            // Events with two or more pointers return here before any state changes, so
            // multi-touch neither starts nor moves a pan.
            if (e.PointerCount != 1) { return; }

            int thisPointerId = e.GetPointerId(0);
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    IsDragging = false;
                    lastPointerId = thisPointerId;
                    lastX = e.GetX();
                    lastY = e.GetY();
                    startX = lastX;
                    startY = lastY;
                    break;

                case MotionEventActions.Move:
                    if (lastPointerId != thisPointerId) { break; }

                    if (!IsDragging)
                    {
                        // see if this is now a pan gesture
                        if (Math.Abs(e.GetX() - startX) > MinDistance ||
                            Math.Abs(e.GetY() - startY) > MinDistance)
                        {
                            // The start point moves to where the threshold was crossed, so the
                            // slop is not reported. With MinDistance 10, a down at x=100 and a
                            // move to x=112 set startX to 112, and Start gets zero deltas.
                            IsDragging = true;
                            startX = e.GetX();
                            startY = e.GetY();
                            lastX = startX;
                            lastY = startY;
                            if (Start != null)
                            {
                                Start(this, new PanGestureEventArgs(0, 0,
                                                                    e.GetX(), e.GetY(),
                                                                    startX, startY));
                            }
                        }
                    }
                    // The event that raised Start also raises Move here, with dx and dy of zero.
                    if (IsDragging)
                    {
                        var dx = e.GetX() - lastX;
                        var dy = e.GetY() - lastY;
                        if (Move != null)
                        {
                            Move(this, new PanGestureEventArgs(dx, dy,
                                                               e.GetX(), e.GetY(),
                                                               startX, startY));
                        }
                        // Updating last after Move makes each dx the step since the previous
                        // event, not the total.
                        lastX = e.GetX();
                        lastY = e.GetY();
                    }
                    break;

                case MotionEventActions.Up:
                    if (lastPointerId != thisPointerId) { break; }

                    if (IsDragging)
                    {
                        var dx = e.GetX() - lastX;
                        var dy = e.GetY() - lastY;
                        if (End != null)
                        {
                            End(this, new PanGestureEventArgs(dx, dy,
                                                              e.GetX(), e.GetY(),
                                                              startX, startY));
                        }
                    }
                    // Reset even when no pan happened, so a tap raises no events.
                    IsDragging = false;
                    break;
            }
        }
    }
}
