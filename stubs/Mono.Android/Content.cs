// Stand-in for Xamarin's Mono.Android binding: Android.App, Android.Content and its PM and Res. The
// resources are the app's own files as Xamarin packages them (Properties/, Resources/, Assets/ beside
// its assembly), and its R, the class <package>.Resource, names their ids.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Content {
	public class Context : Java.Lang.Object {
		public virtual Resources Resources => Resources.App;

		public virtual string PackageName => Resources.App.PackageName;

		public virtual PackageManager PackageManager => new PackageManager ();

		public virtual AssetManager Assets => new AssetManager ();

		public string GetString (int resId) => Resources.GetString (resId);

		public ICharSequence GetTextFormatted (int resId) => new Java.Lang.String (Resources.GetString (resId));

		public void StartActivity (Type type) {
			Looper.Main.Post (() => Android.App.ActivityThread.Start (type));
		}

		/// <summary>
		/// There is no browser on the device: it prints what it was asked to view.
		/// </summary>
		public virtual void StartActivity (Intent intent) {
			if (intent.Action != Intent.ActionView)
				throw new InvalidOperationException ("No Activity found to handle " + intent.Action);
			Log.Out.WriteLine ("VIEW " + intent.Data);
		}
	}

	public class Intent : Java.Lang.Object {
		public const string ActionView = "android.intent.action.VIEW";

		public Intent (string action) {
			Action = action;
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public Intent SetData (Android.Net.Uri data) {
			Data = data;
			return this;
		}
	}
}

namespace Android.Content.PM {
	[Flags]
	public enum ConfigChanges {
		Orientation = 128,
		ScreenSize = 1024,
	}

	[Flags]
	public enum PackageInfoFlags {
	}

	public class PackageInfo : Java.Lang.Object {
		public string VersionName { get; set; }
	}

	public class PackageManager : Java.Lang.Object {
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags) {
			// Here an unknown package gives an ArgumentException, while Android throws
			// PackageManager.NameNotFoundException; in this stub the exception's message carries
			// that name.
			if (packageName != Resources.App.PackageName)
				throw new ArgumentException ("NameNotFoundException: " + packageName);
			return new PackageInfo { VersionName = Resources.App.VersionName };
		}
	}
}

namespace Android.Content.Res {
	public enum Orientation {
		Portrait = 1,
		Landscape = 2,
	}

	public class Configuration : Java.Lang.Object {
		public Orientation Orientation { get; set; }
	}

	public class AssetManager : Java.Lang.Object {
		internal string PathOf (string fileName) => Path.Combine (Resources.App.Dir, "Assets", fileName);
	}

	public class Resources : Java.Lang.Object {
		/// <summary>
		/// The launched app's resources.
		/// </summary>
		internal static Resources App;

		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		static readonly Dictionary<string, string> Types = new Dictionary<string, string> {
			["string"] = "String", ["layout"] = "Layout", ["id"] = "Id", ["raw"] = "Raw",
			["drawable"] = "Drawable", ["anim"] = "Animation", ["style"] = "Style",
		};
		static readonly Dictionary<string, string> Folders = new Dictionary<string, string> {
			["Layout"] = "layout", ["Raw"] = "raw", ["Drawable"] = "drawable", ["Animation"] = "anim",
		};

		internal readonly string Dir, PackageName, VersionName;
		readonly Dictionary<int, (string Type, string Name)> names = new Dictionary<int, (string, string)> ();
		readonly Dictionary<(string, string), int> ids = new Dictionary<(string, string), int> ();
		readonly Dictionary<string, string> strings = new Dictionary<string, string> ();

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();

		internal Resources (Assembly app, string dir, float density) {
			Dir = dir;
			DisplayMetrics.Density = density;
			var manifest = XElement.Load (Path.Combine (dir, "Properties", "AndroidManifest.xml"));
			PackageName = (string) manifest.Attribute ("package");
			VersionName = (string) manifest.Attribute (AndroidNs + "versionName");
			foreach (var type in app.GetType (PackageName + ".Resource", true).GetNestedTypes ())
				foreach (var field in type.GetFields ().Where (f => f.IsLiteral)) {
					int id = (int) field.GetRawConstantValue ();
					names[id] = (type.Name, field.Name);
					ids[(type.Name, field.Name)] = id;
				}
			foreach (var file in Directory.GetFiles (Path.Combine (dir, "Resources", "values"), "*.xml"))
				foreach (var e in XElement.Load (file).Elements ("string"))
					strings[(string) e.Attribute ("name")] = e.Value.Trim ();
		}

		/// <summary>
		/// 0 for a name that R does not hold.
		/// </summary>
		public int GetIdentifier (string name, string defType, string defPackage) =>
			defPackage == PackageName && Types.TryGetValue (defType, out var type) && ids.TryGetValue ((type, name), out int id) ? id : 0;

		/// <summary>
		/// The id of a reference such as @string/name or @+id/name.
		/// </summary>
		internal int IdOf (string reference) {
			var parts = reference.TrimStart ('@', '+').Split ('/');
			int id = GetIdentifier (parts[1], parts[0], PackageName);
			return id != 0 ? id : throw new NotFoundException ("No resource " + reference);
		}

		internal string NameOf (int id) => names.TryGetValue (id, out var n) ? n.Name : null;

		public string GetString (int id) =>
			names.TryGetValue (id, out var n) && n.Type == "String" && strings.TryGetValue (n.Name, out var s)
				? s : throw new NotFoundException ("String resource ID #0x" + id.ToString ("x"));

		public Stream OpenRawResource (int id) => File.OpenRead (FileOf (id));

		/// <summary>
		/// The file of the resource's name, with any extension, in its type's folder.
		/// </summary>
		internal string FileOf (int id) {
			if (names.TryGetValue (id, out var n) && Folders.TryGetValue (n.Type, out var folder)) {
				var path = Path.Combine (Dir, "Resources", folder);
				var file = Directory.Exists (path) ? Directory.GetFiles (path, n.Name + ".*").FirstOrDefault () : null;
				if (file != null)
					return file;
			}
			throw new NotFoundException ("Resource ID #0x" + id.ToString ("x"));
		}

		public class NotFoundException : System.Exception {
			public NotFoundException (string message) : base (message) {
			}
		}
	}
}

namespace Android.App {
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute {
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Application : Context {
		public static Context Context { get; internal set; }
	}

	public class Activity : Context {
		public Activity () {
			Window = new Window (this);
		}

		public virtual Window Window { get; }

		public virtual IWindowManager WindowManager => new WindowManagerImpl ();

		public virtual LayoutInflater LayoutInflater => new LayoutInflater (this);

		/// <summary>
		/// The lifecycle bodies here are empty, and nothing checks that an override calls the base
		/// method, unlike Android, which throws SuperNotCalledException when it is not called.
		/// </summary>
		protected virtual void OnCreate (Bundle savedInstanceState) {
		}

		protected virtual void OnStart () {
		}

		protected virtual void OnResume () {
		}

		protected virtual void OnPause () {
		}

		public virtual void OnConfigurationChanged (Configuration newConfig) {
		}

		public virtual bool OnTouchEvent (MotionEvent e) => false;

		public bool RequestWindowFeature (WindowFeatures featureId) {
			// This stub returns true whenever no content is set yet, while Android returns whether
			// the feature is supported; once content is set this stub throws
			// InvalidOperationException, not Android's AndroidRuntimeException.
			if (Window.Decor.ChildCount > 0)
				throw new InvalidOperationException ("requestFeature() must be called before adding content");
			return true;
		}

		public virtual void SetContentView (int layoutResID) {
			LayoutInflater.Inflate (layoutResID, Window.Decor, true);
		}

		public T FindViewById<T> (int id) where T : View => Window.Decor.FindViewById<T> (id);

		internal void PerformPause () => OnPause ();

		internal void PerformResume () => OnResume ();

		class WindowManagerImpl : IWindowManager {
			public Display DefaultDisplay { get; } = new Display ();
		}

		internal void Launch () {
			OnCreate (null);
			OnStart ();
			OnResume ();
			Window.Decor.RequestLayout ();
		}
	}

	/// <summary>
	/// What the launcher and the system do: the display, and the one activity that is shown.
	/// </summary>
	internal static class ActivityThread {
		internal static int Width, Height;
		internal static Activity Current;

		/// <summary>
		/// Starts the app with its [Activity(MainLauncher = true)].
		/// </summary>
		internal static void Launch (Assembly app, string dir, int width, int height, float density) {
			Looper.Main = new Looper ();
			Android.Media.MediaPlayer.Live.Clear ();
			(Width, Height, Current) = (width, height, null);
			Resources.App = new Resources (app, dir, density);
			Application.Context = new Application ();
			Start (app.GetTypes ().Single (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true));
		}

		/// <summary>
		/// The activity that is left is finished: there is no back stack.
		/// </summary>
		internal static void Start (Type type) {
			// The old activity gets only OnPause, never OnStop or OnDestroy, and the new one
			// always gets OnCreate with a null bundle; Android would also stop the old one and by
			// default keep it on the back stack.
			Current?.PerformPause ();
			Current = (Activity) Activator.CreateInstance (type);
			Current.Launch ();
		}
	}
}
