/*
 * Declares an empty class with only a no-argument constructor and no state.
 */
using Android;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Media;
using Android.Graphics;

namespace com.dravavan {
	public class PopupButtonHandler {
		public PopupButtonHandler () {
			
		}
	}
}
