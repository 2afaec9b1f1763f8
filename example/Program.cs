// The host's part: it turns typed commands into frames. "click X Y" clicks at pixel X,Y (from
// the bottom left of 480 x 800) and runs a frame; "wait S" runs S seconds of frames.
using System;
using System.Globalization;
using UnityEngine;

public class Program
{
	public static void Main()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!Command(line))
				Console.WriteLine("can't read: " + line);
	}

	// Runs one typed command; false for a line it can't read.
	public static bool Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		int frames;
		if (words.Length == 3 && words[0] == "click" && Number(words[1], out x) && Number(words[2], out y))
		{
			Input.Click(x, y);
			frames = 1;
		}
		else if (words.Length == 2 && words[0] == "wait" && Number(words[1], out x))
			frames = (int)Mathf.Round(x * 60);
		else
			return false;
		for (; frames > 0; frames--)
			Application.RunFrame();
		return true;
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}
}
