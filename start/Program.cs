// The start: plays the engine's part for the main menu. It builds the scene, then reads the player's
// input line by line from standard input and prints, after each, what the screen holds:
//   key NAME          press and release a key (Unity's key name: m, escape, return, left shift...)
//   click X Y         a left click at a point, in pixels from the top left
//   click NAME        a left click on the middle of a named object's button
//   wait N | wait Ns  run N frames, or N seconds
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		MenuScene.Build();
		// Step once before the first print, as after every command.
		Host.Step();
		Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			if (w[0] == "key" && w.Length > 1)
			{
				string key = string.Join(" ", w.Skip(1));
				// A step between press and release lets the key be seen going down in one frame
				// and going up in the next.
				Input.Press(key); Host.Step(); Input.Release(key); Host.Step();
			}
			else if (w[0] == "click" && w.Length == 3 && IsNum(w[1]) && IsNum(w[2])) { Host.Click(Num(w[1]), Num(w[2])); Host.Step(); }
			else if (w[0] == "click" && w.Length == 2)
			{
				GameObject g = GameObject.Find(w[1]);
				CB_Bouton b = g == null ? null : g.GetComponent<CB_Bouton>();
				// An unknown button, like an unknown command, prints no screen.
				if (b == null) { Console.WriteLine("no button named " + w[1] + " on the screen"); continue; }
				// Clicks at the button's middle: its position plus half its width and height. For
				// example, x 100 and width 200 give 200.
				Host.Click(b.CB_PosXBouton + b.CB_LargeurBouton / 2f, b.CB_PosYBouton + b.CB_HauteurBouton / 2f);
				Host.Step();
			}
			else if (w[0] == "wait" && w.Length == 2 && IsNum(w[1].TrimEnd('s')))
			{
				if (w[1].EndsWith("s")) Host.Run(Num(w[1].TrimEnd('s')));
				else for (int i = 0; i < (int)Num(w[1]); i++) Host.Step();
			}
			else { Console.WriteLine("commands: key NAME | click X Y | click NAME | wait N | wait Ns"); continue; }
			Print();
		}
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	static bool IsNum(string s) { return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _); }

	static void Print()
	{
		Console.WriteLine("time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s");
		var shown = Host.Objects.Where(g => g.active && g.guiTexture != null && g.guiTexture.enabled && g.guiTexture.texture != null)
			.Select(g => g.name + " [" + g.guiTexture.texture.name + "]");
		Console.WriteLine("  shown: " + string.Join(", ", shown));
		foreach (Drawn d in Host.Drawn) Console.WriteLine("  drawn: " + d);
		foreach (string l in Host.LevelRequests) Console.WriteLine("  load asked: " + l);
	}
}
