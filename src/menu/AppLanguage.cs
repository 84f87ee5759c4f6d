/*
 * Holds the app-wide current language code, which starts as "DE", and a list of five codes in
 * static fields.
 */
using System;
using System.Collections.Generic;

namespace com.dravavan.menu {
	public class AppLanguage {
		public static String CurrentLanguage;
		public static List<String> Languages = new List<string> { "DE", "EN", "FR", "PO", "ES" };

		static AppLanguage() {
			CurrentLanguage = "DE";
		}
	}
}
