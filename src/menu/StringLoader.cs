/*
 * Resolves localized Android string resources from a prefix, an optional number and a language
 * code. Each named helper fixes a prefix and calls one of three builders: one returns plain text,
 * one returns styled text, and one returns only the resource id. Every builder forms a name and
 * passes it to a ByName method, which adds "infobase_" and looks the name up in the app package.
 */
using System;
using Android.Content;
using Java.Lang;

namespace com.dravavan.menu
{
	public class StringLoader
	{
		public static string TitleForInfoBox (Context context, string lng, int num)
		{
			return StringForPrefixAndLanguage (context, "disease_info_title", lng, num);
		}

		public static string TextForInfoBox (Context context, string lng, int num)
		{
			return StringForPrefixAndLanguage (context, "disease_info_text", lng, num);
		}

		public static ICharSequence TextFormattedForInfoBox (Context context, string lng, int num)
		{
			return StringFormattedForPrefixAndLanguage (context, "disease_info_text", lng, num);
		}

		public static int FootNoteResIdForInfoBox (Context context, string lng, int num) {
			return StringResIdForPrefixAndLanguage (context, "disease_info_footnote", lng, num);
		}
		
		public static string TitleForDisease (Context context, string lng, int num)
		{
			return StringForPrefixAndLanguage (context, "disease_title", lng, num);
		}

		public static string TitleForVein (Context context, string lng, int num)
		{
			return StringForPrefixAndLanguage (context, "vein_title", lng, num);
		}

		public static string TitleForMenuButton (Context context, string lng, int num) {
			return StringForPrefixAndLanguage (context, "icon_title", lng, num);
		}

		public static string StringForPrefixAndLanguage(Context context, string prefix, string language, int id = 0)
		{
			// For example, prefix "disease_title", id 3 and language "DE" give
			// "disease_title_3_de", which is looked up as "infobase_disease_title_3_de"; with id 0
			// the number is left out.
			string nameSuffix = (id == 0) ? prefix : $"{prefix}_{id}";
			// A null or empty language falls back to AppLanguage.CurrentLanguage, and the code is
			// always lowercased.
			string lang = string.IsNullOrEmpty(language) ? AppLanguage.CurrentLanguage : language;
			string resName = $"{nameSuffix}_{lang.ToLower()}";
			return StringResourceByName(context, resName);
		}

		public static ICharSequence StringFormattedForPrefixAndLanguage(Context context, string prefix, string language, int id = 0)
		{
			string nameSuffix = (id == 0) ? prefix : $"{prefix}_{id}";
			string lang = string.IsNullOrEmpty(language) ? AppLanguage.CurrentLanguage : language;
			string resName = $"{nameSuffix}_{lang.ToLower()}";
			return StringFormattedResourceByName(context, resName);
		}

		public static int StringResIdForPrefixAndLanguage(Context context, string prefix, string language, int id = 0)
		{
			string nameSuffix = (id == 0) ? prefix : $"{prefix}_{id}";
			string lang = string.IsNullOrEmpty(language) ? AppLanguage.CurrentLanguage : language;
			string resName = $"{nameSuffix}_{lang.ToLower()}";
			return StringResourceIdByName(context, resName);
		}
			
		public static ICharSequence StringFormattedResourceByName (Context context, string s, string prefix = "infobase_")
		{
			string pkgName = context.PackageName;
			// GetIdentifier returns 0 when no resource matches, and asking Android for the text of
			// id 0 throws Resources.NotFoundException.
			int resId = context.Resources.GetIdentifier($"{prefix}{s}", "string", pkgName);
			return context.GetTextFormatted(resId);
		}

		public static string StringResourceByName (Context context, string s, string prefix = "infobase_")
		{
			string pkgName = context.PackageName;
			int resId = context.Resources.GetIdentifier($"{prefix}{s}", "string", pkgName);
			return context.GetString(resId);
		}

		public static int StringResourceIdByName (Context context, string s, string prefix = "infobase_")
		{
			string pkgName = context.PackageName;
			// Returns 0 when no such resource exists, so callers can test the id instead of
			// getting an exception.
			return context.Resources.GetIdentifier($"{prefix}{s}", "string", pkgName);
		}
	}
}
