public static class LoadLanguage
{
	// The game ships English only, where the text is its own translation.
	public static string gettext(string text)
	{
		return text;
	}
}
