// Stand-in for an Android device, which can't be had here: it does what the launcher and the touch
// screen do, and no more. It launches the app and reads commands, one a line, from its input; after
// each one it runs what is due on the main looper. See shared/STANDIN.md and the README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace StandIn {
	public class Device {
		readonly TextWriter output;
		readonly float density;
		readonly string appDir;
		readonly int width, height;
		readonly List<View> numbered = new List<View> ();

		/// <summary>
		/// appDir: where the app's resources are; by default beside its assembly.
		/// </summary>
		public Device (TextWriter output, int width = 800, int height = 1280, float density = 1, string appDir = null) {
			(this.output, this.width, this.height, this.density, this.appDir) = (output, width, height, density, appDir);
		}

		public void Launch () {
			Log.Out = output;
			// each launch is a new process: the app is loaded anew, with its statics
			var app = new AssemblyLoadContext (null).LoadFromAssemblyPath (Path.Combine (AppContext.BaseDirectory, "Dravavan.dll"));
			ActivityThread.Launch (app, appDir ?? AppContext.BaseDirectory, width, height, density);
			Looper.Main.Advance (0);
		}

		public void Run (TextReader input) {
			for (string line; (line = input.ReadLine ()) != null && Execute (line);) {
			}
		}

		/// <summary>
		/// False for quit.
		/// </summary>
		public bool Execute (string line) {
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries)
				.TakeWhile (w => !w.StartsWith ("#") || w.Skip (1).Any () && w.Skip (1).All (char.IsDigit)).ToArray ();
			if (words.Length == 0)
				return true;
			float F (int i) => float.Parse (words[i], System.Globalization.CultureInfo.InvariantCulture);
			var activity = ActivityThread.Current;
			switch (words[0]) {
			case "dump":
				numbered.Clear ();
				foreach (var view in activity.Window.Decor.Children)
					Dump (view, 0);
				break;
			case "tap":
				Shown (words[1])?.Tap ();
				break;
			case "seek":
				(Shown (words[1]) as SeekBar)?.Drag (int.Parse (words[2]));
				break;
			case "drag":
				Gesture (i => new[] { (F (1) + (F (3) - F (1)) * i / 10, F (2) + (F (4) - F (2)) * i / 10) });
				break;
			case "pinch":
				Gesture (i => {
					float span = F (3) + (F (4) - F (3)) * i / 10;
					return new[] { (F (1) - span / 2, F (2)), (F (1) + span / 2, F (2)) };
				});
				break;
			case "rotate":
				Rotate (activity);
				break;
			case "pause":
				activity.PerformPause ();
				break;
			case "resume":
				activity.PerformResume ();
				break;
			case "wait":
				Looper.Main.Advance (long.Parse (words[1]));
				break;
			case "quit":
				return false;
			default:
				output.WriteLine ("unknown command: " + words[0]);
				break;
			}
			Looper.Main.Advance (0);
			return true;
		}

		void Dump (View v, int depth) {
			numbered.Add (v);
			var line = new StringBuilder ($"{new string (' ', 2 * depth)}#{numbered.Count} {v.GetType ().Name}");
			if (Resources.App.NameOf (v.Id) is string id)
				line.Append (" id=" + id);
			line.Append ($" {v.Width}x{v.Height}");
			if (v.Visibility != ViewStates.Visible)
				line.Append (v.Visibility == ViewStates.Gone ? " gone" : " hidden");
			if (!v.Enabled)
				line.Append (" disabled");
			if (((v as ImageView)?.ImageAlpha ?? v.Background?.Alpha) is int alpha)
				line.Append (" alpha=" + alpha);
			if (v.LayoutParameters is ViewGroup.MarginLayoutParams m && (m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin) != (0, 0, 0, 0))
				line.Append ($" margins={m.LeftMargin},{m.TopMargin},{m.RightMargin},{m.BottomMargin}");
			if (v is TextView text)
				line.Append ($" text=\"{text.Text}\"");
			if (v is ProgressBar bar)
				line.Append (" progress=" + bar.Progress);
			if (v.Animation != null)
				line.Append (" anim");
			if (MediaPlayer.Live.FirstOrDefault (p => p.Surface?.Texture.View == v) is MediaPlayer mp)
				line.Append ($" video={mp.Now.ToString ().ToLower ()} {mp.CurrentPosition}/{mp.Duration} ms{(mp.Looping ? " loop" : "")} file={Path.GetFileName (mp.Source)}");
			output.WriteLine (line);
			if (v is ViewGroup g)
				foreach (var child in g.Children)
					Dump (child, depth + 1);
		}

		/// <summary>
		/// The view by its id's name or by its number in the last dump, if it and its parents are shown.
		/// </summary>
		View Shown (string target) {
			var view = target.StartsWith ("#")
				? numbered.ElementAtOrDefault (int.Parse (target.Substring (1)) - 1)
				: ActivityThread.Current.FindViewById<View> (Resources.App.GetIdentifier (target, "id", Resources.App.PackageName));
			if (view?.IsShown == true)
				return view;
			output.WriteLine ($"refused: {target} is {(view == null ? "not found" : "not shown")}");
			return null;
		}

		/// <summary>
		/// Fingers down at At(0), 10 moves 16 ms apart to At(10), then up: a second finger comes down
		/// after the first and lifts before it.
		/// </summary>
		void Gesture (Func<int, (float, float)[]> at) {
			var activity = ActivityThread.Current;
			void Touch (MotionEventActions action, int index, (float, float)[] pointers) =>
				activity.OnTouchEvent (new MotionEvent (action, index, pointers));
			var start = at (0);
			Touch (MotionEventActions.Down, 0, start.Take (1).ToArray ());
			if (start.Length > 1)
				Touch (MotionEventActions.PointerDown, 1, start);
			for (int i = 1; i <= 10; i++) {
				Looper.Main.Advance (16);
				Touch (MotionEventActions.Move, 0, at (i));
			}
			var end = at (10);
			if (end.Length > 1)
				Touch (MotionEventActions.PointerUp, 1, end);
			Touch (MotionEventActions.Up, 0, end.Take (1).ToArray ());
		}

		/// <summary>
		/// Width and height swap; an activity that declares orientation changes stays, any other starts
		/// anew.
		/// </summary>
		void Rotate (Activity activity) {
			(ActivityThread.Width, ActivityThread.Height) = (ActivityThread.Height, ActivityThread.Width);
			var declared = activity.GetType ().GetCustomAttribute<ActivityAttribute> ()?.ConfigurationChanges ?? 0;
			if (declared.HasFlag (ConfigChanges.Orientation))
				activity.OnConfigurationChanged (new Configuration { Orientation = ActivityThread.Height > ActivityThread.Width ? Orientation.Portrait : Orientation.Landscape });
			else
				ActivityThread.Start (activity.GetType ());
			ActivityThread.Current.Window.Decor.RequestLayout ();
		}
	}
}
