// Stand-in for Xamarin's Mono.Android binding: Java.Lang, Android.Runtime, Android.Net, Android.Util
// and Android.Resource, with only the members that the app uses.
using System;
using System.IO;

namespace Java.Lang {
	public class Object {
	}

	public interface IRunnable {
		void Run ();
	}

	public interface ICharSequence {
	}

	public sealed class String : Object, ICharSequence {
		readonly string value;

		public String (string value) {
			this.value = value;
		}

		public override string ToString () => value;
	}
}

namespace Android.Runtime {
	public static class ResourceIdManager {
		public static void UpdateIdValues () {
		}
	}
}

namespace Android.Net {
	public class Uri : Java.Lang.Object {
		readonly string text;

		Uri (string text) {
			this.text = text;
		}

		public static Uri Parse (string uriString) => new Uri (uriString);

		public override string ToString () => text;
	}
}

namespace Android.Util {
	/// <summary>
	/// Prints `I/TAG: message` (D/, W/) lines, on the device's output.
	/// </summary>
	public sealed class Log {
		internal static TextWriter Out = Console.Out;

		public static int Info (string tag, string format, params object[] args) => Write ("I", tag, format, args);

		public static int Debug (string tag, string format, params object[] args) => Write ("D", tag, format, args);

		public static int Warn (string tag, string format, params object[] args) => Write ("W", tag, format, args);

		static int Write (string level, string tag, string format, object[] args) {
			Out.WriteLine ("{0}/{1}: {2}", level, tag, args.Length == 0 ? format : string.Format (format, args));
			return 0;
		}
	}

	public class DisplayMetrics : Java.Lang.Object {
		public float Density { get; set; }
	}
}

namespace Android {
	/// <summary>
	/// The system's own resources that the app names.
	/// </summary>
	public partial class Resource {
		public partial class Animation {
			public const int DecelerateInterpolator = 17432582;
			public const int LinearInterpolator = 17432587;
		}
	}
}
