// Stand-in for Xamarin's Mono.Android binding: Android.Views. A real view tree with its window, the
// layout pass, drawing by frames (nothing is painted), TextureView surfaces, touch events and pinches.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views.Animations;
using Android.Widget;

namespace Android.Views {
	/// <summary>
	/// The view tree here follows Android only in part: a view's size comes from its layout params
	/// alone, and several calls that Android acts on store or apply nothing.
	/// </summary>
	public enum ViewStates {
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public enum WindowFeatures {
		NoTitle = 1,
	}

	[Flags]
	public enum WindowManagerFlags {
		Fullscreen = 1024,
	}

	[Flags]
	public enum GravityFlags {
		CenterVertical = 16,
	}

	public enum MotionEventActions {
		Down = 0,
		Up = 1,
		Move = 2,
		PointerDown = 5,
		PointerUp = 6,
		Mask = 255,
	}

	public interface IViewParent {
	}

	public interface IWindowManager {
		Display DefaultDisplay { get; }
	}

	public class Display : Java.Lang.Object {
		public int Width => ActivityThread.Width;

		public int Height => ActivityThread.Height;
	}

	public class Window : Java.Lang.Object {
		internal readonly DecorView Decor;

		internal Window (Activity activity) {
			Decor = new DecorView (activity);
		}

		/// <summary>
		/// Both arguments are ignored, so Fullscreen sets no window flag, unlike Android, which
		/// applies the flags to the window.
		/// </summary>
		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) {
		}
	}

	public class ViewTreeObserver : Java.Lang.Object {
		public event EventHandler GlobalLayout;

		internal void DispatchGlobalLayout () => GlobalLayout?.Invoke (this, EventArgs.Empty);
	}

	public class View : Java.Lang.Object {
		ViewGroup.LayoutParams layoutParameters;
		ViewTreeObserver floatingObserver;
		internal bool LaidOut;

		public View (Context context) {
			Context = context;
		}

		public Context Context { get; }

		public int Id { get; set; } = -1;

		public IViewParent Parent { get; internal set; }

		public ViewGroup.LayoutParams LayoutParameters {
			get => layoutParameters;
			set {
				layoutParameters = value;
				RequestLayout ();
			}
		}

		/// <summary>
		/// Setting visibility only stores it; Android also schedules a relayout or redraw, but here
		/// a change is seen only at a later pass or frame.
		/// </summary>
		public ViewStates Visibility { get; set; }

		public bool Enabled { get; set; } = true;

		public bool Focusable { get; set; }

		public bool FocusableInTouchMode { get; set; }

		public bool KeepScreenOn { get; set; }

		public float ScaleX { get; set; } = 1;

		public int Width { get; internal set; }

		public int Height { get; internal set; }

		public int MeasuredWidth => Width;

		public int MeasuredHeight => Height;

		public Drawable Background { get; set; }

		public Animation Animation { get; internal set; }

		public ViewTreeObserver ViewTreeObserver => Decor?.Observer ?? (floatingObserver ??= new ViewTreeObserver ());

		public event EventHandler Click;

		public event EventHandler<TouchEventArgs> Touch;

		public void SetBackgroundColor (Color color) {
			Background = new ColorDrawable (color);
		}

		public void SetBackgroundResource (int resid) {
			Background = new BitmapDrawable (resid);
		}

		/// <summary>
		/// No padding is kept, unlike Android, which stores it and requests a layout.
		/// </summary>
		public void SetPadding (int left, int top, int right, int bottom) {
		}

		/// <summary>
		/// Always true here; Android returns false when the view cannot take focus.
		/// </summary>
		public bool RequestFocus () => true;

		public void RequestLayout () => Decor?.PostLayout ();

		public void Invalidate () => Decor?.PostDraw (this);

		public void PostInvalidate () => Invalidate ();

		public bool Post (Action action) {
			Looper.Main.Post (action);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis) {
			Looper.Main.Post (action, delayMillis);
			return true;
		}

		public void BringToFront () => (Parent as ViewGroup)?.BringChildToFront (this);

		/// <summary>
		/// An animation that this one replaces is dropped without its end.
		/// </summary>
		public void StartAnimation (Animation animation) {
			Animation = animation;
			animation.Schedule (this);
		}

		public void ClearAnimation () {
			var animation = Animation;
			Animation = null;
			animation?.Finish ();
		}

		protected virtual void OnDraw (Canvas canvas) {
		}

		public T FindViewById<T> (int id) where T : View => FindView (id) as T;

		internal virtual View FindView (int id) => Id == id ? this : null;

		/// <summary>
		/// The window's root that this view hangs from, or null when it is not attached.
		/// </summary>
		internal DecorView Decor {
			get {
				View v = this;
				while (v.Parent is View parent)
					v = parent;
				return v as DecorView;
			}
		}

		/// <summary>
		/// Attached, and neither it nor a parent hidden or gone.
		/// </summary>
		internal bool IsShown {
			get {
				for (View v = this; v != null; v = v.Parent as View)
					if (v.Visibility != ViewStates.Visible)
						return false;
				return Decor != null;
			}
		}

		internal void Draw () => OnDraw (new Canvas (Width, Height));

		internal virtual void OnDetached () {
		}

		/// <summary>
		/// A finger down and up on the view, then a click if it is enabled.
		/// </summary>
		internal void Tap () {
			foreach (var action in new[] { MotionEventActions.Down, MotionEventActions.Up })
				Touch?.Invoke (this, new TouchEventArgs (new MotionEvent (action, 0, (Width / 2f, Height / 2f))));
			if (Enabled)
				Click?.Invoke (this, EventArgs.Empty);
		}

		public class TouchEventArgs : EventArgs {
			public TouchEventArgs (MotionEvent e) {
				Event = e;
			}

			public MotionEvent Event { get; }
		}
	}

	public abstract class ViewGroup : View, IViewParent {
		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context) {
		}

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children[index] : null;

		/// <summary>
		/// Every group here gives a child without params WRAP_CONTENT both ways, so it measures
		/// 0x0; Android's FrameLayout gives it MATCH_PARENT instead.
		/// </summary>
		public void AddView (View child) => AddView (child, child.LayoutParameters ?? NewParams (-2, -2));

		/// <summary>
		/// Params of another kind are turned into this group's kind, keeping size and margins.
		/// </summary>
		public void AddView (View child, LayoutParams @params) {
			if (child.Parent != null)
				throw new InvalidOperationException ("The specified child already has a parent.");
			var own = NewParams (@params.Width, @params.Height);
			if (own.GetType () != @params.GetType () && @params is MarginLayoutParams m && own is MarginLayoutParams o)
				(o.LeftMargin, o.TopMargin, o.RightMargin, o.BottomMargin) = (m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
			child.LayoutParameters = own.GetType () == @params.GetType () ? @params : own;
			children.Add (child);
			child.Parent = this;
			RequestLayout ();
		}

		public void RemoveView (View view) {
			var decor = Decor;
			if (!children.Remove (view))
				return;
			view.Parent = null;
			if (decor != null) {
				view.OnDetached ();
				decor.PostLayout ();
			}
		}

		internal void BringChildToFront (View child) {
			children.Remove (child);
			children.Add (child);
			RequestLayout ();
		}

		protected abstract void OnLayout (bool changed, int l, int t, int r, int b);

		internal abstract LayoutParams NewParams (int width, int height);

		internal void Layout (bool changed) => OnLayout (changed, 0, 0, Width, Height);

		internal IEnumerable<View> Children => children;

		internal override View FindView (int id) =>
			base.FindView (id) ?? children.Select (c => c.FindView (id)).FirstOrDefault (v => v != null);

		internal override void OnDetached () {
			foreach (var child in children)
				child.OnDetached ();
		}

		public class LayoutParams : Java.Lang.Object {
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height) {
				Width = width;
				Height = height;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams {
			public MarginLayoutParams (int width, int height) : base (width, height) {
			}

			public MarginLayoutParams (LayoutParams source) : base (source.Width, source.Height) {
			}

			public int LeftMargin { get; set; }

			public int TopMargin { get; set; }

			public int RightMargin { get; set; }

			public int BottomMargin { get; set; }
		}
	}

	/// <summary>
	/// The window's root, as large as the display. It runs the layout pass and draws by frames.
	/// </summary>
	internal class DecorView : FrameLayout {
		internal readonly ViewTreeObserver Observer = new ViewTreeObserver ();
		readonly HashSet<View> dirty = new HashSet<View> ();
		bool layoutPosted, framePosted;

		internal DecorView (Context context) : base (context) {
		}

		internal void PostLayout () {
			if (!layoutPosted) {
				layoutPosted = true;
				Looper.Main.Post (LayoutPass);
			}
		}

		void LayoutPass () {
			layoutPosted = false;
			Measure (this, ActivityThread.Width, ActivityThread.Height);
			Observer.DispatchGlobalLayout ();
			foreach (var texture in All (this).OfType<TextureView> ().ToList ())
				texture.OnLaidOut ();
		}

		static IEnumerable<View> All (View v) =>
			new[] { v }.Concat (v is ViewGroup g ? g.Children.SelectMany (All) : Enumerable.Empty<View> ());

		/// <summary>
		/// A view's size is its params' size in px: MATCH_PARENT the parent's, WRAP_CONTENT 0.
		/// </summary>
		static void Measure (View v, int parentWidth, int parentHeight) {
			var lp = v.LayoutParameters;
			int w = Size (lp?.Width ?? -1, parentWidth), h = Size (lp?.Height ?? -1, parentHeight);
			bool first = !v.LaidOut, changed = first || w != v.Width || h != v.Height;
			(v.Width, v.Height, v.LaidOut) = (w, h, true);
			if (v is ViewGroup g) {
				foreach (var child in g.Children.ToList ())
					Measure (child, w, h);
				g.Layout (changed);
			}
			if (first)
				v.Invalidate ();
		}

		static int Size (int spec, int parent) => spec >= 0 ? spec : spec == -1 ? parent : 0;

		internal void PostDraw (View v) {
			dirty.Add (v);
			if (!framePosted) {
				framePosted = true;
				Looper.Main.Post (Frame, 16);
			}
		}

		void Frame () {
			framePosted = false;
			var views = dirty.ToList ();
			dirty.Clear ();
			foreach (var v in views.Where (v => v.IsShown))
				v.Draw ();
		}
	}

	public class LayoutInflater : Java.Lang.Object {
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		internal LayoutInflater (Context context) {
			this.context = context;
		}

		public View Inflate (int resource, ViewGroup root, bool attachToRoot) {
			var view = Build (Load (resource), root);
			if (root == null || !attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}

		static XElement Load (int resource) => XElement.Load (Resources.App.FileOf (resource));

		View Build (XElement e, ViewGroup parent) {
			if (e.Name.LocalName == "include")
				return Build (Load (Resources.App.IdOf ((string) e.Attribute ("layout"))), parent);
			// Only these ten short tag names inflate; any other, a full class name included,
			// throws InvalidOperationException, where Android looks the class up and throws
			// InflateException only if it is missing.
			View v = e.Name.LocalName switch {
				"FrameLayout" => new FrameLayout (context),
				"LinearLayout" => new LinearLayout (context),
				"RelativeLayout" => new RelativeLayout (context),
				"TextView" => new TextView (context),
				"Button" => new Button (context),
				"ImageView" => new ImageView (context),
				"ImageButton" => new ImageButton (context),
				"SeekBar" => new SeekBar (context),
				"TextureView" => new TextureView (context),
				"View" => new View (context),
				_ => throw new InvalidOperationException ("Binary XML: Error inflating class " + e.Name.LocalName),
			};
			// Only the android attributes read below take effect; any other, such as margins,
			// gravity or orientation, is dropped, where Android applies it.
			string Attr (string name) => (string) e.Attribute (AndroidNs + name);
			if (Attr ("id") is string id)
				v.Id = Resources.App.IdOf (id);
			if (Attr ("visibility") is string visibility)
				v.Visibility = Enum.Parse<ViewStates> (visibility, true);
			if (Attr ("text") is string text && v is TextView tv)
				tv.Text = text.StartsWith ("@") ? context.GetString (Resources.App.IdOf (text)) : text;
			if (Attr ("src") is string src && v is ImageView iv)
				iv.SetImageResource (Resources.App.IdOf (src));
			if (Attr ("background") is string background)
				v.SetBackgroundResource (Resources.App.IdOf (background));
			int w = Dimension (Attr ("layout_width")), h = Dimension (Attr ("layout_height"));
			v.LayoutParameters = parent?.NewParams (w, h) ?? new ViewGroup.LayoutParams (w, h);
			if (v is ViewGroup g)
				foreach (var child in e.Elements ())
					g.AddView (Build (child, g));
			return v;
		}

		int Dimension (string value) {
			if (value == null || value == "wrap_content")
				return ViewGroup.LayoutParams.WrapContent;
			if (value == "match_parent" || value == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			float n = float.Parse (value.TrimEnd ('d', 'i', 'p', 'x'), System.Globalization.CultureInfo.InvariantCulture);
			return value.EndsWith ("px") ? (int) n : (int) (n * context.Resources.DisplayMetrics.Density + 0.5f);
		}
	}

	public class Surface : Java.Lang.Object {
		internal readonly SurfaceTexture Texture;

		public Surface (SurfaceTexture surfaceTexture) {
			Texture = surfaceTexture;
		}
	}

	public class TextureView : View {
		SurfaceTexture surface;

		public TextureView (Context context) : base (context) {
		}

		public ISurfaceTextureListener SurfaceTextureListener { get; set; }

		public bool IsAvailable => surface != null;

		public SurfaceTexture SurfaceTexture => surface;

		/// <summary>
		/// Once attached, laid out and given a listener, the view has its surface.
		/// </summary>
		internal void OnLaidOut () {
			if (surface == null && SurfaceTextureListener != null && LaidOut && Decor != null) {
				surface = new SurfaceTexture (this);
				SurfaceTextureListener.OnSurfaceTextureAvailable (surface, Width, Height);
			}
		}

		internal override void OnDetached () {
			var gone = surface;
			surface = null;
			LaidOut = false;
			if (gone != null)
				SurfaceTextureListener?.OnSurfaceTextureDestroyed (gone);
		}

		public interface ISurfaceTextureListener {
			void OnSurfaceTextureAvailable (SurfaceTexture surface, int width, int height);

			bool OnSurfaceTextureDestroyed (SurfaceTexture surface);

			void OnSurfaceTextureSizeChanged (SurfaceTexture surface, int width, int height);

			void OnSurfaceTextureUpdated (SurfaceTexture surface);
		}
	}

	public class SurfaceView : View {
		public SurfaceView (Context context) : base (context) {
		}

		/// <summary>
		/// Ignored here; Android puts the surface above the window.
		/// </summary>
		public void SetZOrderOnTop (bool onTop) {
		}
	}

	public sealed class MotionEvent : Java.Lang.Object {
		readonly (float X, float Y)[] pointers;

		/// <summary>
		/// index: the pointer that goes down or up; pointer ids are their indexes.
		/// </summary>
		internal MotionEvent (MotionEventActions action, int index, params (float X, float Y)[] pointers) {
			Action = action | (MotionEventActions) (index << 8);
			this.pointers = pointers;
		}

		public MotionEventActions Action { get; }

		public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;

		public int PointerCount => pointers.Length;

		public int GetPointerId (int pointerIndex) => pointerIndex;

		public float GetX () => pointers[0].X;

		public float GetY () => pointers[0].Y;

		public float GetX (int pointerIndex) => pointers[pointerIndex].X;

		public float GetY (int pointerIndex) => pointers[pointerIndex].Y;
	}

	/// <summary>
	/// Begins when a second pointer comes down, scales on each move, ends when one lifts. The span
	/// is the distance between the first two pointers, the focus their midpoint.
	/// </summary>
	public class ScaleGestureDetector : Java.Lang.Object {
		readonly IOnScaleGestureListener listener;
		bool inProgress;

		public ScaleGestureDetector (Context context, IOnScaleGestureListener listener) {
			this.listener = listener;
		}

		public float CurrentSpan { get; private set; }

		public float FocusX { get; private set; }

		public float FocusY { get; private set; }

		public bool OnTouchEvent (MotionEvent e) {
			if (e.PointerCount < 2)
				return false;
			float dx = e.GetX (1) - e.GetX (0), dy = e.GetY (1) - e.GetY (0);
			CurrentSpan = MathF.Sqrt (dx * dx + dy * dy);
			(FocusX, FocusY) = ((e.GetX (0) + e.GetX (1)) / 2, (e.GetY (0) + e.GetY (1)) / 2);
			switch (e.ActionMasked) {
			case MotionEventActions.PointerDown:
				inProgress = inProgress || listener.OnScaleBegin (this);
				break;
			case MotionEventActions.Move:
				if (inProgress)
					listener.OnScale (this);
				break;
			case MotionEventActions.PointerUp:
				if (inProgress)
					listener.OnScaleEnd (this);
				inProgress = false;
				break;
			}
			return true;
		}

		public interface IOnScaleGestureListener {
			bool OnScale (ScaleGestureDetector detector);

			bool OnScaleBegin (ScaleGestureDetector detector);

			void OnScaleEnd (ScaleGestureDetector detector);
		}
	}
}
