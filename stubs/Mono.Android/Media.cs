// Stand-in for Xamarin's Mono.Android binding: Android.Media. A MediaPlayer goes through Android's
// states on the device clock; it reads the mp4's header for the duration and the video's size, and
// decodes nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Media {
	public enum MediaError {
		Unknown = 1,
	}

	public class MediaPlayer : Java.Lang.Object {
		internal enum State { Idle, Initialized, Preparing, Prepared, Started, Paused, Stopped, Completed, Error, End }

		/// <summary>
		/// The players that are not released.
		/// </summary>
		internal static readonly List<MediaPlayer> Live = new List<MediaPlayer> ();

		internal State Now = State.Idle;
		internal string Source;
		internal Surface Surface;
		int duration, position;
		long startedAt;
		int run; // counts the starts and stops, so that an end that was due before one is dropped

		public event EventHandler Prepared;
		public event EventHandler Completion;
		public event EventHandler<ErrorEventArgs> Error;

		public MediaPlayer () {
			Live.Add (this);
		}

		public bool Looping { get; set; }

		public int VideoWidth { get; private set; }

		public int VideoHeight { get; private set; }

		public int Duration => duration;

		public bool IsPlaying => Now == State.Started;

		public int CurrentPosition =>
			Now == State.Started ? (int) Math.Min (duration, position + Looper.Main.Now - startedAt) : position;

		public void SetSurface (Surface surface) {
			Surface = surface;
		}

		/// <summary>
		/// Takes android.resource://package/id, a raw resource of the app.
		/// </summary>
		public void SetDataSource (Context context, Android.Net.Uri uri) {
			Require (State.Idle);
			var prefix = "android.resource://" + context.PackageName + "/";
			var text = uri.ToString ();
			try {
				Source = Resources.App.FileOf (text.StartsWith (prefix) && int.TryParse (text.Substring (prefix.Length), out int id) ? id : 0);
			} catch (Resources.NotFoundException) {
				throw new IOException ("setDataSource failed: " + uri);
			}
			Now = State.Initialized;
		}

		public void PrepareAsync () {
			Require (State.Initialized, State.Stopped);
			Now = State.Preparing;
			int at = run;
			Looper.Main.Post (() => {
				if (Now != State.Preparing || run != at)
					return;
				bool read;
				try {
					read = ReadHeader (File.ReadAllBytes (Source), 0, int.MaxValue);
				} catch (System.Exception e) when (e is IOException || e is IndexOutOfRangeException) {
					read = false;
				}
				if (read) {
					(Now, position) = (State.Prepared, 0);
					Prepared?.Invoke (this, EventArgs.Empty);
				} else {
					Now = State.Error;
					Error?.Invoke (this, new ErrorEventArgs (MediaError.Unknown, -1007));
				}
			});
		}

		public void Start () {
			Require (State.Prepared, State.Started, State.Paused, State.Completed);
			if (Now == State.Started)
				return;
			if (position >= duration)
				position = 0;
			Play ();
		}

		public void Pause () {
			Require (State.Started, State.Paused, State.Completed);
			if (Now == State.Started)
				(position, Now, run) = (CurrentPosition, State.Paused, run + 1);
		}

		public void SeekTo (int msec) {
			Require (State.Preparing, State.Prepared, State.Started, State.Paused, State.Completed);
			position = Math.Clamp (msec, 0, duration);
			if (Now == State.Started)
				Play ();
		}

		public void Stop () {
			Require (State.Preparing, State.Prepared, State.Started, State.Paused, State.Completed, State.Stopped);
			(position, Now, run) = (CurrentPosition, State.Stopped, run + 1);
		}

		public void Reset () {
			(Now, Source, position, run) = (State.Idle, null, 0, run + 1);
		}

		public void Release () {
			(Now, run) = (State.End, run + 1);
			Live.Remove (this);
		}

		void Require (params State[] states) {
			if (Array.IndexOf (states, Now) < 0)
				throw new InvalidOperationException ("MediaPlayer: called in state " + Now);
		}

		/// <summary>
		/// Plays on from position, and sees to the end: a looping player starts over, any other stops.
		/// </summary>
		void Play () {
			(Now, startedAt) = (State.Started, Looper.Main.Now);
			int at = ++run;
			Looper.Main.Post (() => {
				if (run != at)
					return;
				position = Looping ? 0 : duration;
				if (Looping) {
					Play ();
				} else {
					(Now, run) = (State.Completed, run + 1);
					Completion?.Invoke (this, EventArgs.Empty);
				}
			}, duration - position);
		}

		/// <summary>
		/// Reads the mp4's boxes in d[from..to]: mvhd gives the duration, the first tkhd with a size the
		/// video's size. False when there is no mvhd.
		/// </summary>
		bool ReadHeader (byte[] d, int from, int to) {
			bool found = false;
			to = Math.Min (to, d.Length);
			while (from + 8 <= to) {
				long size = U32 (d, from);
				if (size < 8 || from + size > to)
					break;
				int body = from + 8, v = body < to ? d[body] : 0;
				switch (Encoding.ASCII.GetString (d, from + 4, 4)) {
				case "moov":
				case "trak":
					found |= ReadHeader (d, body, from + (int) size);
					break;
				case "mvhd":
					long scale = U32 (d, body + (v == 1 ? 20 : 12));
					long length = v == 1 ? (long) U32 (d, body + 24) << 32 | U32 (d, body + 28) : U32 (d, body + 16);
					if (scale > 0)
						(duration, found) = ((int) (length * 1000 / scale), true);
					break;
				case "tkhd":
					int at = body + (v == 1 ? 88 : 76);
					if (VideoWidth == 0)
						(VideoWidth, VideoHeight) = ((int) (U32 (d, at) >> 16), (int) (U32 (d, at + 4) >> 16));
					break;
				}
				from += (int) size;
			}
			return found;
		}

		static long U32 (byte[] d, int i) => (long) d[i] << 24 | (long) d[i + 1] << 16 | (long) d[i + 2] << 8 | d[i + 3];

		public interface IOnCompletionListener {
			void OnCompletion (MediaPlayer mp);
		}

		public interface IOnPreparedListener {
			void OnPrepared (MediaPlayer mp);
		}

		public class ErrorEventArgs : EventArgs {
			public ErrorEventArgs (MediaError what, int extra) {
				(What, Extra) = (what, extra);
			}

			public MediaError What { get; }

			public int Extra { get; }
		}
	}
}
