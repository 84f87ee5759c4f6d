// Stand-in for Xamarin's Mono.Android binding: Android.OS. One main looper runs everything, in the
// order it falls due on the device clock (ms); nothing runs on another thread.
using System;
using System.Collections.Generic;

namespace Android.OS {
	public class Bundle : Java.Lang.Object {
	}

	internal class Looper {
		internal static Looper Main = new Looper ();

		readonly PriorityQueue<Action, (long, long)> queue = new PriorityQueue<Action, (long, long)> ();
		long posted;

		/// <summary>
		/// The device clock; a device has been up a while when the app starts.
		/// </summary>
		internal long Now = 10000;

		internal void Post (Action action, long delay = 0) {
			queue.Enqueue (action, (Now + Math.Max (0, delay), posted++));
		}

		/// <summary>
		/// Lets ms pass, running each action that falls due, in order, at its own time.
		/// </summary>
		internal void Advance (long ms) {
			long until = Now + ms;
			while (queue.TryPeek (out Action action, out var due) && due.Item1 <= until) {
				queue.Dequeue ();
				Now = Math.Max (Now, due.Item1);
				action ();
			}
			Now = until;
		}
	}

	public class Handler : Java.Lang.Object {
		public bool PostDelayed (Action action, long delayMillis) {
			Looper.Main.Post (action, delayMillis);
			return true;
		}
	}

	public sealed class SystemClock {
		public static long UptimeMillis () => Looper.Main.Now;
	}
}
