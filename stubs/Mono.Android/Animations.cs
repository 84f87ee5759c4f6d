// Stand-in for Xamarin's Mono.Android binding: Android.Views.Animations. An animation starts
// StartOffset ms after StartAnimation and ends when its Duration has passed; what it would paint is
// not computed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;

namespace Android.Views.Animations {
	public enum Dimension {
		Absolute = 0,
		RelativeToSelf = 1,
		RelativeToParent = 2,
	}

	public class Animation : Java.Lang.Object {
		View view;
		bool started;

		public long Duration { get; set; }

		public long StartOffset { get; set; }

		public bool HasEnded { get; private set; }

		public event EventHandler<AnimationStartEventArgs> AnimationStart;

		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		public void SetInterpolator (Context context, int resID) {
		}

		internal virtual long Length => Duration;

		/// <summary>
		/// Ends a started animation at once; one not yet started is dropped.
		/// </summary>
		public void Cancel () {
			if (!started && view?.Animation == this)
				view.Animation = null;
			Finish ();
		}

		internal void Schedule (View v) {
			view = v;
			Looper.Main.Post (() => {
				if (v.Animation != this)
					return;
				started = true;
				AnimationStart?.Invoke (this, new AnimationStartEventArgs ());
				Looper.Main.Post (() => {
					if (v.Animation == this)
						Finish ();
				}, Length);
			}, StartOffset);
		}

		/// <summary>
		/// The view drops a started animation as it ends.
		/// </summary>
		internal void Finish () {
			if (!started || HasEnded)
				return;
			HasEnded = true;
			if (view.Animation == this)
				view.Animation = null;
			AnimationEnd?.Invoke (this, new AnimationEndEventArgs ());
		}

		public class AnimationStartEventArgs : EventArgs {
		}

		public class AnimationEndEventArgs : EventArgs {
		}
	}

	/// <summary>
	/// Lasts its own Duration, or else as long as its longest part.
	/// </summary>
	public class AnimationSet : Animation {
		readonly List<Animation> parts = new List<Animation> ();

		public AnimationSet (bool shareInterpolator) {
		}

		public void AddAnimation (Animation a) => parts.Add (a);

		internal override long Length => Duration > 0 ? Duration : parts.Select (p => p.StartOffset + p.Length).DefaultIfEmpty ().Max ();
	}

	public class AlphaAnimation : Animation {
		public AlphaAnimation (float fromAlpha, float toAlpha) {
		}
	}

	public class TranslateAnimation : Animation {
		public TranslateAnimation (Dimension fromXType, float fromXValue, Dimension toXType, float toXValue,
			Dimension fromYType, float fromYValue, Dimension toYType, float toYValue) {
		}
	}

	public class AnimationUtils : Java.Lang.Object {
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		/// <summary>
		/// Reads an anim/ file: alpha, translate and set, with their duration and startOffset.
		/// </summary>
		public static Animation LoadAnimation (Context context, int id) => Parse (XElement.Load (Resources.App.FileOf (id)));

		static Animation Parse (XElement e) {
			float Attr (string name) =>
				(string) e.Attribute (AndroidNs + name) is string s ? float.Parse (s.TrimEnd ('%', 'p'), CultureInfo.InvariantCulture) : 0;
			var absolute = Dimension.Absolute;
			Animation a = e.Name.LocalName switch {
				"alpha" => new AlphaAnimation (Attr ("fromAlpha"), Attr ("toAlpha")),
				"translate" => new TranslateAnimation (absolute, Attr ("fromXDelta"), absolute, Attr ("toXDelta"),
					absolute, Attr ("fromYDelta"), absolute, Attr ("toYDelta")),
				"set" => new AnimationSet (true),
				_ => throw new InvalidOperationException ("Unknown animation name: " + e.Name.LocalName),
			};
			if (a is AnimationSet set)
				foreach (var part in e.Elements ())
					set.AddAnimation (Parse (part));
			a.Duration = (long) Attr ("duration");
			a.StartOffset = (long) Attr ("startOffset");
			return a;
		}
	}
}
