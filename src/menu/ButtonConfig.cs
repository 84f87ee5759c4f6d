/*
 * Describes one popup button as a settable property bag: its vertical position, width and distance
 * fractions, optional line, flag and pulsating vein drawables, and an Action taking a PopupButton.
 * The constructor only presets WidthFraction from G.WidthFractionForPopupButtons; every other
 * property starts at its type's default.
 */
using System;

using Android;
using Android.OS;
using Android.Widget;
using Android.Media;
using Android.Graphics;

namespace com.dravavan.menu {
	public class ButtonConfig {
		public ButtonConfig () {
			WidthFraction = G.WidthFractionForPopupButtons;
		}

		public float FractionY { 
			get; set; 
		}

		public float WidthFraction { 
			get; set; 
		}

		public float DistFromCenterFractionRatioButton { 
			get; set; 
		}

		public float DistFromCenterFractionRatioLine { 
			get; set; 
		}

		public bool HasLine { 
			get; set; 
		}

		public int DrawableId { 
			get; set; 
		}

		public bool HasFlag { 
			get; set; 
		}

		public int FlagDrawableId { 
			get; set; 
		}

		public String FlagText { 
			get; set; 
		}

		public float FlagWidthHeightRatio { 
			get; set; 
		}

		public bool HasPulsatingVein { 
			get; set; 
		}

		public int PulsatingVeinDrawableId { 
			get; set; 
		}

		public Action<PopupButton> Action { 
			get; set; 
		}
	}
}
