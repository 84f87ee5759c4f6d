/*
 * Maps video and icon raw-resource ids to info-box numbers, then forwards to StringLoader for
 * titles, texts and footnote ids in the requested language or the current one. The map is static
 * and built lazily under _mutex by whichever lookup runs first. Vein and menu-button titles pass
 * their numbers through unchanged.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Java.Lang;

namespace com.dravavan.menu
{
	public class StringResolver
	{
		/// <summary>
		/// Built on first use and shared by NumForVideo and NumForFootNote.
		/// </summary>
		public static Dictionary<int, int> VideoMap = null;

		public static object _mutex = new object();

		public static string TitleForVideo (Context context, int resId, string lng = null) {
			return StringLoader.TitleForDisease (context, lng, NumForVideo(resId));
		}
		public static string InfoTitleForVideo (Context context, int resId, string lng = null) {
			return StringLoader.TitleForInfoBox (context, lng, NumForVideo(resId));
		}
		public static ICharSequence InfoTextFormattedForVideo (Context context, int resId, string lng = null) {
			return StringLoader.TextFormattedForInfoBox (context, lng, NumForVideo(resId));
		}
		public static string InfoTextForVideo (Context context, int resId, string lng = null) {
			return StringLoader.TextForInfoBox (context, lng, NumForVideo(resId));
		}
	    public static int InfoFootNoteForVideo (Context context, int resId, string lng = null) {
			return StringLoader.FootNoteResIdForInfoBox (context, lng, NumForVideo(resId));
		}
		public static string TitleForVein (Context context, int id, string lng = null) {
			return StringLoader.TitleForVein (context, lng, id);
		}		
		public static string TitleForMenuButton (Context context, int id, string lng = null) {
			return StringLoader.TitleForMenuButton (context, lng, id);
		}

		public static int NumForVideo(int resId) // Funktion bildet videolink auf infoBoxnummer ab
        {
			// Only creation is locked, so concurrent first calls build one map; the lookups after
			// the lock read the finished map.
			lock(_mutex) {
			if (VideoMap == null) {
				// Three resources share number 6, so they get the same texts;
				// NumForVideo(Resource.Raw.VideoBG149b) gives 6, which leads to
				// "disease_title_6_<lang>".
				VideoMap = new Dictionary<int, int> {
					{ Resource.Raw.VideoBG140, 1 },
					{ Resource.Raw.VideoBG142, 2 },
					{ Resource.Raw.VideoBG144, 3 },
					{ Resource.Raw.VideoBG146, 4 },
					{ Resource.Raw.VideoBG147, 5 },
					{ Resource.Raw.VideoBG149a, 6 }, // hinweis LymÖdem Video 1 o. sekundär
					{ Resource.Raw.icon_bein, 6 }, // hinweis LymÖdem icon_bein
					{ Resource.Raw.VideoBG149b, 6 }, // hinweis LymÖdem Video 2 o. sekundär
				};
			}
			}
			// An id that is not in the map throws instead of returning a default number.
			if (!VideoMap.ContainsKey (resId)) {
				throw new ArgumentOutOfRangeException ("Resource not found");
			}
			return VideoMap [resId];
        }

		/// <summary>
		/// Builds the same entries as NumForVideo, so both return the same number whichever of them
		/// creates the map.
		/// </summary>
		public static int NumForFootNote(int resId)
		{
			lock(_mutex) {
			if (VideoMap == null) {
				VideoMap = new Dictionary<int, int> {
					{ Resource.Raw.VideoBG140, 1 },
					{ Resource.Raw.VideoBG142, 2 },
					{ Resource.Raw.VideoBG144, 3 },
					{ Resource.Raw.VideoBG146, 4 },
					{ Resource.Raw.VideoBG147, 5 },
					{ Resource.Raw.VideoBG149a, 6 }, // hinweis LymÖdem Video 1 o. sekundär
					{ Resource.Raw.VideoBG149b, 6 }, // hinweis LymÖdem Video 2 o. sekundär
				{ Resource.Raw.icon_bein, 6 }, // hinweis icon_bein (!)
				};
			}
			}
			if (!VideoMap.ContainsKey (resId)) {
				throw new ArgumentOutOfRangeException ("Resource not found");
			}
			return VideoMap [resId];
		}
	}
}
