/*
 * Plays a GIF from a raw resource as a looping animation. Init decodes the resource into a Movie
 * and creates a back-buffer bitmap at the GIF's own size. Each OnDraw picks the frame for the time
 * elapsed since the first draw, renders it into the buffer and stretches the buffer to the view's
 * bounds. It then schedules another invalidate 40 ms later, so drawing keeps repeating.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Util;

namespace com.dravavan.controls
{
    public class GifView : View
    {
        public int ResourceId { get; set; }
        public Movie TheMovie { get; set; }
        public long MovieStart { get; set; }
        private Bitmap BackBuffer { get; set; }
        private Canvas BackCanvas { get; set; }

        /// <summary>
        /// Both size properties read the decoded Movie, so they are only valid after Init has run.
        /// </summary>
        public int GifWidth
        {
            get { return this.TheMovie.Width(); }
        }
        
        public int GifHeight
        {
            get { return this.TheMovie.Height(); }
        }

        public GifView(Context context, int resId) : base(context)
        {
            ResourceId = resId;

            Init();
        }

        void Init()
        {
            using (var stream = this.Context.Resources.OpenRawResource(ResourceId))
            {
                TheMovie = Movie.DecodeStream(stream);
            }

            // The frame is drawn once at its native resolution and scaled afterwards. This means
            // the Movie never has to draw at the view's size.
            BackBuffer = Bitmap.CreateBitmap(
                TheMovie.Width(),
                TheMovie.Height(),
                Bitmap.Config.Argb8888);
            BackCanvas = new Canvas(BackBuffer);
                              
        }

        protected override void OnDraw(Canvas canvas)
        {
            //draw transparent canvas
            canvas.DrawColor(Color.Transparent);
            base.OnDraw(canvas);

            long _UpTime = SystemClock.UptimeMillis();
            // The first drawn frame fixes the start time; later frames use the elapsed time modulo
            // the duration to loop. A GIF that is not animated has no duration and stays at 0.
            if (MovieStart == 0)
            {
                MovieStart = _UpTime;
            }

            if (TheMovie != null)
            {
                // For example, with a duration of 1000 ms and 2350 ms elapsed, the movie is set to
                // 350 ms.
                int _CurTime = TheMovie.Duration() > 0 ? (int) ((_UpTime - MovieStart)%TheMovie.Duration()) : 0;

                TheMovie.SetTime(_CurTime);
                DrawResized(canvas);

                // Each draw schedules the next one, about 25 frames per second, for as long as the
                // view keeps being drawn.
                PostDelayed(Update, 40);
            }
        }

        void Update()
        {
            PostInvalidate();
        }

        void CatchException(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Log.Warn("GIF_VIEW", "Problem drawing the gif: {0}", ex);
                throw;
            }
        }

        void DrawResized(Canvas canvas)
        {

            this.TheMovie.Draw(BackCanvas, 0, 0);

            var backDest = new Rect(0, 0, BackCanvas.Width, BackCanvas.Height);


            // The buffer is stretched to the view's current width and height, so a view with a
            // different aspect ratio distorts the image.
            var normalDest = new Rect(0, 0, Width, Height);
            canvas.DrawBitmap(BackBuffer, backDest, normalDest, null);
        }



    }
}
