// The start of the game: it does the engine's part. It registers the scenes, loads "Loading" and
// then reads one command a line from standard input, running frames between them.
using System;
using System.Globalization;
using UnityEngine;

Scenes.Register();
Application.LoadLevel("Loading");
Engine.Wait(1.5f);
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	Console.WriteLine("> " + string.Join(" ", words));
	try
	{
		switch (words[0])
		{
			case "click":
			case "press":
			case "release":
				string handler = words[0] == "click" ? "OnClick" : words[0] == "press" ? "OnMouseDown" : "OnMouseUp";
				if (!Engine.Control(words[1], handler)) Console.WriteLine("no enabled control " + words[1] + " on the screen");
				break;
			case "tap":
				Engine.Tap(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
				break;
			case "key":
				Engine.Key(Enum.Parse<KeyCode>(words[1]));
				break;
			case "wait":
				Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "screen":
				Console.Write(Engine.Describe());
				break;
			case "quit":
				return;
			default:
				throw new FormatException();
		}
	}
	catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
	{
		Console.WriteLine("commands: click NAME, press NAME, release NAME, tap X Y, key Escape, wait SECONDS, screen, quit");
	}
	Engine.Wait(0.1f);
}
