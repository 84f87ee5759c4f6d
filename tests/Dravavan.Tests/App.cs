using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using StandIn;
using Xunit;

// The app keeps its state in statics, as on Android, and each launch starts them anew.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Dravavan.Tests {
	/// <summary>
	/// The app launched on the stand-in device, as the start command runs it.
	/// </summary>
	sealed class App {
		readonly StringWriter output = new StringWriter ();
		readonly Device device;

		public App (string appDir = null, float density = 1) {
			device = new Device (output, density: density, appDir: appDir);
			device.Launch ();
		}

		/// <summary>
		/// A copy of the app's files in which the file at that path holds content.
		/// </summary>
		public static string DirWith (string path, byte[] content) {
			var dir = Directory.CreateTempSubdirectory ().FullName;
			foreach (var file in Directory.GetFiles (System.AppContext.BaseDirectory, "*", SearchOption.AllDirectories)) {
				var copy = Path.Combine (dir, Path.GetRelativePath (System.AppContext.BaseDirectory, file));
				Directory.CreateDirectory (Path.GetDirectoryName (copy));
				File.Copy (file, copy);
			}
			File.WriteAllBytes (Path.Combine (dir, path), content);
			return dir;
		}

		public string Log => output.ToString ();

		/// <summary>
		/// What the commands printed.
		/// </summary>
		public string Run (params string[] commands) {
			int from = output.GetStringBuilder ().Length;
			foreach (var command in commands)
				device.Execute (command);
			return output.ToString ().Substring (from);
		}

		public string[] Dump () => Run ("dump").Split ('\n').Where (l => l.TrimStart ().StartsWith ("#")).ToArray ();

		/// <summary>
		/// The dump's line of the view with that id.
		/// </summary>
		public string View (string id) => Dump ().Single (l => l.Contains (" id=" + id + " "));

		public string[] Views (string type) => Dump ().Where (l => l.Contains (" " + type + " ")).ToArray ();

		/// <summary>
		/// The #N that names the dump's line in a command.
		/// </summary>
		public static string Number (string line) => line.Trim ().Split (' ')[0];

		public static int Position (string line) => int.Parse (Regex.Match (line, @"video=\w+ (\d+)/").Groups[1].Value);

		public App English () {
			Run ("tap btnEnglishLang", "wait 600");
			return this;
		}
	}
}
