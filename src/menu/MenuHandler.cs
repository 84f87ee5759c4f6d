/*
 * Controls the menu bar's five buttons and the popups they open. Popups are kept in Subviews keyed
 * by their concrete type, so at most one of each exists. A button toggles its popup either by
 * creating it and fading it in over the activity's BgFrame, or by hiding and removing it. The
 * disease popup and the stockings overlay close each other when opening. IsEnabled pushes one flag
 * to the buttons, their alpha and the open popups, and each click handler returns early while it
 * is false.
 */
using System;
using System.Collections.Generic;

using Android;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Media;
using Android.Graphics;
using Android.Views;

using com.dravavan.controls;

namespace com.dravavan.menu {
	public class MenuHandler {

		/// <summary>
		/// Starts true, but the constructor assigns IsEnabled again so that the buttons and popups
		/// get the matching state.
		/// </summary>
		private bool _isEnabled = true;
		object _mutex = new object ();

		public bool IsEnabled {
			get {
				return _isEnabled;
			}
			set {
				_isEnabled = value;

				// Assigning the same value again still reapplies it to every button and popup.
				this.EnablePopups (value);
			}
		}

		private void EnablePopups(bool isEnabled) {
			EnableButton (Resource.Id.buttonVeinsResize, isEnabled);
			EnableButton (Resource.Id.buttonDiseases, isEnabled);
			EnableButton (Resource.Id.buttonStockings, isEnabled);
			EnableButton (Resource.Id.buttonLanguage, isEnabled);
			EnableButton (Resource.Id.buttonFullscreenResize, isEnabled);

			EnablePopup<VeinsPopupMenu> (isEnabled);
			EnablePopup<DiseasePopupMenu> (isEnabled);
			EnablePopup<StockingsOverlayAnimated> (isEnabled);
		}

		private void EnablePopup <T>(bool isEnabled) {
			// Only popups currently tracked in Subviews change; absent types are skipped.
			var popup = this [typeof(T)];
			if (popup != null)
				popup.IsEnabled = isEnabled;
		}

		private void EnableButton(int id, bool isEnabled) {
			var btn = this [id];
			if (btn != null) {
				btn.Enabled = isEnabled;
				// Buttons get full opacity when enabled and G.DisabledButtonAlpha otherwise.
				btn.SetAlpha(isEnabled ? 255 : G.DisabledButtonAlpha);
			}
		}

		public MainActivity ParentActivity { 
			get; set; 
		}


		public Dictionary<Type, CenterRelativeLayout> Subviews{ get; set;}

		public MenuHandler(MainActivity parent) {
			this.ParentActivity = parent;
			// This must exist before IsEnabled is set next, because that reads Subviews through
			// the Type indexer.
			this.Subviews = new Dictionary<Type, CenterRelativeLayout> ();
			this.IsEnabled = true;
			SetAppFont ();
			this.SetLabelText ();
		}

		public void SetClickHandlers() {
			this [Resource.Id.buttonVeinsResize].Click += OnMenuVeins;
			this [Resource.Id.buttonDiseases].Click += OnMenuDiseases;
			this [Resource.Id.buttonStockings].Click += OnMenuStockings;
			this [Resource.Id.buttonLanguage].Click += OnMenuLanguage;
			this [Resource.Id.buttonFullscreenResize].Click += OnMenuResize;
		}

		public void SetAppFont() {
			GetTextView (Resource.Id.menuLabelVeinsResize).SetAppFont ();
			GetTextView (Resource.Id.menuLabelDiseases).SetAppFont ();
			GetTextView (Resource.Id.menuLabelStockings).SetAppFont ();
			GetTextView (Resource.Id.menuLabelLanguage).SetAppFont ();
			GetTextView (Resource.Id.menuLabelFullscreenResize).SetAppFont ();
		}

		public void SetLabelText() {
			// Titles are fetched by menu position, 1 to 5. MainActivity.SetLanguage calls this
			// again after a language change.
			GetTextView (Resource.Id.menuLabelVeinsResize).Text = StringResolver.TitleForMenuButton (ParentActivity, 1);
			GetTextView (Resource.Id.menuLabelDiseases).Text = StringResolver.TitleForMenuButton (ParentActivity, 2);
			GetTextView (Resource.Id.menuLabelStockings).Text = StringResolver.TitleForMenuButton (ParentActivity, 3);
			GetTextView (Resource.Id.menuLabelLanguage).Text = StringResolver.TitleForMenuButton (ParentActivity, 4);
			GetTextView (Resource.Id.menuLabelFullscreenResize).Text = StringResolver.TitleForMenuButton (ParentActivity, 5);
		}

		public ImageButton this[int rid] {
			get {
				// Looked up on every access; returns null when no view has that id.
				return ParentActivity.FindViewById<ImageButton>(rid);
			}
		}

		public TextView GetTextView (int id) {
			return ParentActivity.FindViewById<TextView> (id);
		}

		public CenterRelativeLayout this [Type t] {
			get {
				if (this.Subviews.ContainsKey (t))
					return this.Subviews [t];
				else
					return null;
			}
			set {
				// A null value removes an existing entry. For an absent type, null is added as an
				// entry, which the getter also reports as null.
				if (this.Subviews.ContainsKey (t)) {
					if (value == null) {
						this.Subviews.Remove (t);
					} else {
						this.Subviews [t] = value;
					}
				} else {
					this.Subviews.Add (t, value);
				}
			}
		}

		private void OnMenuResize (object sender, EventArgs e) {
			if (!IsEnabled)
				return;
			OnMenu (sender, e, "resize");

			ParentActivity.ResetScaleAndPos ();
		}

		private void OnMenuLanguage (object sender, EventArgs e) {
			if (!IsEnabled)
				return;

			OnMenu (sender, e, "language");
			ParentActivity.ShowLanguageChooser ();
		}

		private void OnMenuStockings(object sender, EventArgs e) {
			if (!IsEnabled)
				return;
			
			OnMenu(sender, e, "stockings");
			ToggleStockingsOverlay ();
		}

		private void OnMenuDiseases(object sender, EventArgs e) {
			if (!IsEnabled)
				return;
			
			OnMenu(sender, e, "diseases");
			ToggleDiseasePopup ();
		}

		private void OnMenuVeins(object sender, EventArgs e) {
			if (!IsEnabled)
				return;

			OnMenu(sender, e, "veins");
			ToggleVeinsPopup ();
		}

		private void ToggleSubview<T>(Func<CenterRelativeLayout> creatorFunc, bool thereCanBeOnlyOneSubview = false) where T : CenterRelativeLayout {

			// The lock makes check-and-create one step, so two calls cannot both find no view and
			// create two.
			lock (_mutex) {
				var type = typeof (T);
				var existingView = this [type];
				if (existingView != null) {
					// Hiding with disposal also removes the entry, so the next toggle creates a
					// fresh view.
					HideSubview (existingView, true);
				} else {
					this[type] = creatorFunc ();

					if (thereCanBeOnlyOneSubview)
						HideOtherSubviews<T> (true);
				}
			}
		}


		/// <summary>
		/// Closes and disposes the stockings overlay and the disease popup but leaves the veins
		/// popup open. It is called after a rotation.
		/// </summary>
		public void HideMenusWithVideos() {
			HideSubview<StockingsOverlayAnimated>(true);
			HideSubview<DiseasePopupMenu>(true);
		}

		public void HideAllMenus() {
			HideSubview<StockingsOverlayAnimated>(true);
			HideSubview<VeinsPopupMenu>(true);
			HideSubview<DiseasePopupMenu>(true);
		}

		private void HideOtherSubviews<T>(bool isDisposing=false) where T : CenterRelativeLayout {
			var dispose = new List<CenterRelativeLayout> ();

			foreach (var key in this.Subviews.Keys) {
				if (key == typeof(T))
					continue;
				dispose.Add (this [key]);
				HideSubview (this [key], isDisposing);
			}

			dispose.ForEach (x => {
				this.Subviews.Remove (x.GetType());
			});
		}

		private void HideSubview(CenterRelativeLayout view, bool isDisposing=false) {
			if (view == null)
				return;

			view.Hide(isDisposing);
			var type = view.GetType ();

			// Without disposal, the view stays in Subviews and still counts as shown for the
			// toggles and IsSubviewVisible.
			if(isDisposing && this.Subviews.ContainsKey (type))
				this.Subviews.Remove (type);
		}

		private void HideSubview<T>(bool isDisposing=false) where T : CenterRelativeLayout {
			HideSubview (this [typeof(T)], isDisposing);
		}

		private bool IsSubviewVisible<T>() where T : CenterRelativeLayout {
			return this [typeof(T)] != null;
		}

		private T ShowSubview<T>(Func <int, int, T> createView, Action <FrameLayout, T> onAddAction = null) where T : CenterRelativeLayout {
			// The size comes from MainActivity's MyWidth and MyHeight, which its OnGlobalLayout
			// sets: for example, 1080x1920 for a frame 1920 tall.
			var h = GetHeightOfMainView();
			var w = GetWidthOfMainView ();
			var view = createView (w, h);

			var parent = ParentActivity.BgFrame;
			parent.AddView(view);

			Log.Debug ("MAIN", "Dimensions of parent view: {0}x{1}",
				parent.MeasuredWidth, parent.MeasuredHeight);

			// Runs after the view is in BgFrame, but before it is raised and faded in.
			if (onAddAction != null)
				onAddAction (parent, view);

			view.BringToFront();
			view.FadeIn();

			return view;
		}

		private VeinsPopupMenu ShowVeinsPopup() {
			return ShowSubview<VeinsPopupMenu>((w, h) => new VeinsPopupMenu(ParentActivity, w, h));
		}

		private DiseasePopupMenu ShowDiseasePopup() {

			// Opening the disease popup first disposes the stockings overlay, and
			// ShowStockingsOverlay does the reverse, so the two never show together. The veins
			// popup is independent of both.
			this.HideSubview<StockingsOverlayAnimated> (true);
			return ShowSubview<DiseasePopupMenu>((w, h) => new DiseasePopupMenu(ParentActivity, w, h));
		}

		private StockingsOverlayAnimated ShowStockingsOverlay() {

			this.HideSubview<DiseasePopupMenu> (true);
			return ShowSubview<StockingsOverlayAnimated>((w, h) => new StockingsOverlayAnimated(ParentActivity, w, h));
		}

		private void ToggleStockingsOverlay() {
			ToggleSubview<StockingsOverlayAnimated> (ShowStockingsOverlay);
		}

		private void ToggleVeinsPopup() {
			ToggleSubview<VeinsPopupMenu> (ShowVeinsPopup);
		}

		private void ToggleDiseasePopup() {
			ToggleSubview<DiseasePopupMenu> (ShowDiseasePopup);
		}

		private int GetHeightOfMainView() {
			return ParentActivity.MyHeight;
		}

		private int GetWidthOfMainView() {
			return ParentActivity.MyWidth;
		}

		/// <summary>
		/// Only logs which button was clicked.
		/// </summary>
		private void OnMenu(object sender, EventArgs e, String ident) {
			Log.Info("MENU", "clicked button {0}", ident);
		}

	}
}
