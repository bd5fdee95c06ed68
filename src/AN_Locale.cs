/*
 * Plain data holder for a locale's language code and display names.
 */
using UnityEngine;

public class AN_Locale {
	public string language;
	public string displayLanguage;
	public string displayCountry;
	public string displayName;
}
