// Stand-in for SocialConnector (native share plug-in, global class): sharing writes a line to the
// console; nothing is posted.
using System;

public static class SocialConnector
{
	public static void Share(string text, string url, string textureUrl)
	{
		Console.WriteLine("[SocialConnector] share: " + text + " | url: " + url + " | image: " + textureUrl);
	}
}
