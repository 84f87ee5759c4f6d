/*
 * Plays a video from a URI onto a TextureView it is given, driving an Android MediaPlayer through
 * a small state machine. mCurrentState holds where the player actually is, while mTargetState
 * holds what the caller asked for, so a Start request made during preparation is carried out in
 * OnPrepared. OpenVideo builds the player and registers as the surface listener. The player gets
 * its surface and data source, and starts asynchronous preparation, only once the SurfaceTexture
 * is available, either at once or through the callback. When the surface is destroyed, the player
 * is stopped and released.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Net;

namespace com.dravavan
{
	public  class MyVideoView : RelativeLayout, TextureView.ISurfaceTextureListener, MediaPlayer.IOnCompletionListener, MediaPlayer.IOnPreparedListener 
	{
		/// <summary>
		/// IsInPlaybackState counts every state except error, idle and preparing as playable, so
		/// prepared, playing, paused and completed all allow a direct Start.
		/// </summary>
		private static readonly int STATE_ERROR = -1;
		private static readonly int STATE_IDLE = 0;
		private static readonly int STATE_PREPARING = 1;
		private static readonly int STATE_PREPARED = 2;
		private static readonly int STATE_PLAYING = 3;
		private static readonly int STATE_PAUSED = 4;
		private static readonly int STATE_PLAYBACK_COMPLETED = 5;

		/// <summary>
		/// The target state is kept apart from the current state so a play or pause request made
		/// before preparation ends is remembered and applied in OnPrepared.
		/// </summary>
		private int mCurrentState = STATE_IDLE;
		private int mTargetState = STATE_IDLE;
		private MediaPlayer mMediaPlayer = null;

		public MediaPlayer MediaPlayer {
			get { return mMediaPlayer; }
		}

		private Android.Net.Uri mUri;
		/// <summary>
		/// Built in OnSurfaceTextureAvailable and kept so that Start can attach a player it creates
		/// later to the existing surface.
		/// </summary>
		private  Surface mSurface ;

		private TextureView mTextureView;

		public  MyVideoView(Context context,TextureView tv) :
			base (context)
		{
			initVideoView(context,tv);
		}

		
		public void initVideoView(Context context, TextureView tv){	
			
			this.mTextureView = tv;
			mTextureView.Focusable = true;
			mTextureView.FocusableInTouchMode = true;
			mTextureView.RequestFocus();

			mTextureView.ScaleX = 1.00001f;

			mCurrentState = STATE_IDLE;
			mTargetState = STATE_IDLE;
		}

		/// <summary>
		/// Storing the URI and reopening releases any previous player through OpenVideo before a
		/// new one is built.
		/// </summary>
		public void SetVideoURI (Android.Net.Uri uri)
		{
			mUri = uri;
			OpenVideo ();
			mTextureView.RequestLayout ();
			mTextureView.Invalidate ();
		}

		/// <summary>
		/// Both states end up idle or error, so OnPrepared starts nothing until Start or
		/// SetVideoURI runs again.
		/// </summary>
		public void StopPlayBack ()
		{
			if (mMediaPlayer != null) {
				try {
					Log.Debug ("Debug", "mp released. " + mMediaPlayer);
					mMediaPlayer.Stop ();
					mMediaPlayer.Release ();
					mMediaPlayer = null;
					mCurrentState = STATE_IDLE;
					mTargetState = STATE_IDLE;
				} catch (Exception e) {
					Log.Debug ("Error", e.ToString ());
					// A player that can't be stopped is still released.
					mMediaPlayer.Release ();
					mMediaPlayer = null;
					mCurrentState = STATE_ERROR;
					mTargetState = STATE_ERROR;
				}
			}
		}

		public void OpenVideo(){
			if(mUri == null){
				Log.Debug("URI", "null ");
				return;
			}
			// Passing false keeps mTargetState, so a pending play request survives the reopen.
			Release (false);
			try{
				mMediaPlayer = new MediaPlayer();
				Log.Debug("mp", "mp created. " + mMediaPlayer);

				
				// The handlers are attached before preparation begins, so the prepared event
				// cannot fire before they are in place.
				mMediaPlayer.Prepared += (object o, EventArgs a) => {
					OnPrepared (o as MediaPlayer);
				};
				mMediaPlayer.Completion += ( object o, EventArgs a) => {
					OnCompletion(o as MediaPlayer);
				};
				mTextureView.KeepScreenOn = true ;
				// This listener registration is what leads to preparation, because
				// OnSurfaceTextureAvailable sets the surface and data source and calls
				// PrepareAsync.
				mTextureView.SurfaceTextureListener = this;
				//triggers start
				// A surface that is already available gets no new callback, so it is used at once.
				if (mTextureView.IsAvailable) {
					OnSurfaceTextureAvailable (mTextureView.SurfaceTexture, mTextureView.Width, mTextureView.Height);
				}
			}catch (Exception e) {
				Log.Debug("Error", e.ToString());
			}
		}

		/// <summary>
		/// Both callers here pass false, so the requested target state is kept across the release.
		/// </summary>
		public void Release(bool cleartargetstate){
			
			if(mMediaPlayer != null){
				mMediaPlayer.Reset();
				mMediaPlayer.Release();
				mMediaPlayer = null;
				mCurrentState = STATE_IDLE;
				if(cleartargetstate){
					mTargetState = STATE_IDLE;
				}
			}
		}

		public void UpdatePreview(){
			mTextureView.Invalidate ();
		}

		/// <summary>
		/// There are three cases. A prepared, paused or completed player is started directly. With
		/// no player, a new one is built on the stored surface and prepared asynchronously, and
		/// OnPrepared starts it because the target becomes playing below. A player that is still
		/// preparing is left alone, and only its target changes.
		/// </summary>
		public void Start () {
			if(IsInPlaybackState()){
				mMediaPlayer.Start();
				mCurrentState = STATE_PLAYING;
				Log.Debug ("mp", "mp.start() with old mp. " + mMediaPlayer);
			}else if(mMediaPlayer == null){
				if(mUri == null){
					Log.Debug("URI", "null ");
					return;
				}
				Release (false);
				try{
					mMediaPlayer = new MediaPlayer();
					Log.Debug("mp", "mp created. " + mMediaPlayer);
					mMediaPlayer.SetSurface(mSurface);
					mMediaPlayer.SetDataSource(this.Context, mUri);
					
					//should use async for better performance according to the documents
					mMediaPlayer.PrepareAsync(); 
					mMediaPlayer.Prepared += (object o, EventArgs a) => {
						OnPrepared (o as MediaPlayer);
					};
					mMediaPlayer.Completion += ( object o, EventArgs a) => {
						OnCompletion(o as MediaPlayer);
					};
					mCurrentState = STATE_PREPARING;
					Log.Debug ("mp", "mp is start() with new mp. " + mMediaPlayer);
				}catch (Exception e) {
					Log.Debug("Error", e.ToString());
					mCurrentState = STATE_ERROR;
					mTargetState = STATE_ERROR;
				}
			}
			mTargetState = STATE_PLAYING;
			return;
		}

		/// <summary>
		/// Only a player that is actually playing is paused, but the target always becomes paused,
		/// so a player still preparing will not start by itself in OnPrepared.
		/// </summary>
		public void Pause () {
			if (IsInPlaybackState())
			{
				if (mMediaPlayer.IsPlaying)
				{
					mMediaPlayer.Pause();
					mCurrentState = STATE_PAUSED;

					Log.Debug ("mp", "mp.pause()");

				}
			}
			mTargetState = STATE_PAUSED;
		}

		public bool IsPlaying () {
			if(mMediaPlayer == null){
				return false;
			}
			return mMediaPlayer.IsPlaying;
		}

		/// <summary>
		/// OnPrepared's own start leaves the state at prepared, so this stays true until Start, or
		/// a Pause of a playing player, moves it on.
		/// </summary>
		public bool IsPrepared () {
			if(mMediaPlayer != null && mCurrentState == STATE_PREPARED){
				return true;
			}
			return false;
		}
		public bool IsMPCreated(){
			if(mMediaPlayer != null){
				return true;
			}
			return false;
		}

		private bool IsInPlaybackState () {
			return (mMediaPlayer != null &&
				mCurrentState != STATE_ERROR &&
				mCurrentState != STATE_IDLE &&
				mCurrentState != STATE_PREPARING);
		}

		/// <summary>
		/// Without looping, nothing happens here and the current state is left unchanged.
		/// </summary>
		public void OnCompletion(MediaPlayer mp)
		{
			if(mp.Looping){
				mp.Start();
			}
		}

		/// <summary>
		/// Playback starts as soon as preparing ends, unless it was paused while preparing.
		/// </summary>
		public void OnPrepared(MediaPlayer mp)
		{
			mCurrentState = STATE_PREPARED;
			Log.Debug ("mp", "mp prepared");
			if (mTargetState == STATE_PLAYING) {
				mMediaPlayer.Start();
			}

		}



		public void OnSurfaceTextureUpdated(Android.Graphics.SurfaceTexture surface) {
			
		}

		public void OnSurfaceTextureSizeChanged(Android.Graphics.SurfaceTexture surface, int width, int height) {
		}

		/// <summary>
		/// Returning true lets the TextureView release the SurfaceTexture itself once playback has
		/// been stopped and released.
		/// </summary>
		public bool OnSurfaceTextureDestroyed (Android.Graphics.SurfaceTexture surface) {
			Log.Debug ("Debug", "SurfaceTextureDestroyed");
			StopPlayBack ();
			Log.Debug ("mp", "mp released");
			return true;
		}

		/// <summary>
		/// The Surface is stored even when no player exists yet, so a player created later in Start
		/// can use it. OpenVideo also calls this directly when the texture is already available.
		/// </summary>
		public void OnSurfaceTextureAvailable(Android.Graphics.SurfaceTexture surface, int width, int height){
			try{
				Log.Debug ("Debug", "SurfaceTextureAvailable");
				this.mSurface = new Surface (surface);
				if (mMediaPlayer == null) {
					return;
				}

				mMediaPlayer.SetSurface (mSurface);
				mMediaPlayer.SetDataSource (this.Context, mUri);

				//should use async for better performance according to the documents
				mMediaPlayer.PrepareAsync ();
				mCurrentState = STATE_PREPARING;
			}catch(Exception e){
				Log.Debug ("Error", e.ToString ());
				mCurrentState = STATE_ERROR;
				mTargetState = STATE_ERROR;
			}
		}

	}
	

}
