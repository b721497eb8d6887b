// The start: does the host's part (loads the levels, runs the frames, feeds the input) and
// reads the player's commands from standard input, one a line, printing the log as it goes.
using System;
using System.Globalization;
using UnityEngine;

Host.Output = Console.WriteLine;
Levels.Register();
Host.Load(0);
string line;
while (!Host.Quitted && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	float Number(int index) => float.Parse(words[index], CultureInfo.InvariantCulture);
	try
	{
		switch (words.Length == 0 ? "" : words[0])
		{
			case "": break;
			case "wait": Host.Run(Number(1)); break;
			case "tap": Host.Tap(Number(1), Number(2)); break;
			case "hold": Host.Hold(Number(1), Number(2), Number(3)); break;
			case "drag": Host.Drag(Number(1), Number(2)); break;
			case "key": Host.Key(Enum.Parse<KeyCode>(words[1])); break;
			case "screen": Host.Drawn.ForEach(drawn => Console.WriteLine("  " + drawn)); break;
			default: throw new FormatException();
		}
	}
	catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
	{
		Console.WriteLine("cannot read \"" + line + "\": the commands are wait S, tap X Y, hold X Y S, drag DX DY, key NAME, screen");
	}
}
