/*
 * Stand-in for the string-hiding helper that the program is built with: SERT returns its text as
 * given and decodes nothing, so hidden strings stay hidden.
 */
public static class Module1
{
	public static string SERT(string text, int key) => text;
}
